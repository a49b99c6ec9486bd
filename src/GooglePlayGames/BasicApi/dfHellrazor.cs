#region

using System;

#endregion

#region Event Handlers

/// <summary>
/// This event handler signature is used when sending a event to the parent of a specific
/// control. 
/// </summary>
/// <param name="container">The parent that the child event is being sent to</param>
/// <param name="child">The child that is sending the event</param>
[dfEventCategory("Child Controls")]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );

/// <summary>
/// This event handler signature is used for general-purpose control events
/// </summary>
/// <param name="control">The control that is sending the event</param>
[dfEventCategory("General")]
public delegate void ControlCallbackHandler( dfControl control );

/// <summary>
/// This event handler signature is used by the OnTouchEnd, OnTouchMove, and
/// OnTouchMove notifications
/// </summary>
/// <param name="control">The control receiving the event</param>
/// <param name="touchData">The collection of touch events involved in this event</param>
[dfEventCategory("Mouse Input")]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

/// <summary>
/// This event handler signature is used when sending a OnDragEnd, OnDragOver, and
/// OnDragStart events in order to provide information on the dragged control and
/// its state. 
/// </summary>
/// <param name="control">The control sending the event</param>
/// <param name="dragEvent">The package containing the event information</param>
[dfEventCategory("Drag and Drop")]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );

/// <summary>
/// This event handler signature is used for the OnGotFocus and OnLostFocus
/// events. 
/// </summary>
/// <param name="control">The control sending the event</param>
/// <param name="args">The event data</param>
[dfEventCategory("Focus")]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

/// <summary>
/// This event handler signature is used for the OnKeyUp event and
/// OnKeyDown event. 
/// </summary>
/// <param name="control">The control sending the event</param>
/// <param name="keyEvent">The event data from the control</param>
[dfEventCategory("Keyboard Input")]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );

/// <summary>
/// This event handler signature is used for the OnMouseDown, OnMouseUp, OnMouseDown,
/// and OnMouseWheel events. 
/// </summary>
/// <param name="control">The control sending the event</param>
/// <param name="mouseEvent">The event data sent with the event</param>
[dfEventCategory("Mouse Input")]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );

/// <summary>
/// This event handler signature is used for all events which represent a change
/// to the value of a property on the control. 
/// </summary>
/// <param name="control">The control raising the event</param>
/// <param name="value">The new value of the control</param>
[dfEventCategory("Properties")]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value ); 

/// <summary>
/// This event handler signature is used for "tween notifications", such as the OnBegin,
/// OnEnd, and OnPause events
/// </summary>
[dfEventCategory("Animation Events")]
public delegate void TweenNotification( dfTweenPlayableBase sender );

/// <summary>
/// This event handler signature is used when informing subscribers about a change to
/// a bindable value on the source object. 
/// </summary>
/// <param name="sender">The object containing the value that has changed</param>
/// <param name="value">The value of the bindable property</param>
[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

#endregion

#region Controls

/// <summary>
/// Defines the directions that a control can be oriented in; generally used
/// by controls that are comprised of subordinate controls arranged on a line,
/// such as dfSlider, dfSplitter, and dfTrackbar
/// </summary>
public enum dfControlOrientation
{
	/// <summary>
	/// The control is oriented left-to-right
	/// </summary>
	Horizontal, 

	/// <summary>
	/// The control is oriented top-to-bottom
	/// </summary>
	Vertical 
}

/// <summary>
/// Defines the current state of the drag and drop operation
/// </summary>
public enum dfDragDropState
{
	/// <summary>
	/// No drag operation
	/// </summary>
	None, 

	/// <summary>
	/// The user is performing a drag operation on the control
	/// </summary>
	Dragging, 

	/// <summary>
	/// The control has successfully been dragged and dropped 
	/// onto a suitable target
	/// </summary>
	Dropped, 

	/// <summary>
	/// The control has been dragged and dropped onto a target that does not
	/// allow its type of control
	/// </summary>
	Denied, 

	/// <summary>
	/// The drag and drop operation was cancelled by the user (ESC key, right mouse button, etc)
	/// </summary>
	Cancelled, 

	/// <summary>
	/// The control was dropped and its enclosing form did not have a valid drop
	/// target at the control's position
	/// </summary>
	CancelledNoTarget
}

/// <summary>
/// Defines the directions that content can flow when auto-filling
/// </summary>
public enum dfFillDirection
{
	/// <summary>
	/// Content flow horizontally, in lines
	/// </summary>
	Horizontal, 

	/// <summary>
	/// Content flows vertically, in columns
	/// </summary>
	Vertical 
}

#endregion

#region Gestures

/// <summary>
/// The delegate signature for the Gesture.Completed notification.
/// </summary>
/// <typeparam name="T">The type of gesture generating the notification</typeparam>
/// <param name="gesture">The gesture notifying subscribers of the event</param>
public delegate void dfGestureEventHandler<T>( T gesture ) where T : dfGestureBase;

/// <summary>
/// Defines the possible states of active gestures
/// </summary>
public enum dfGestureState
{
	/// <summary>
	/// Initial state; gesture has not been initialized or has been reset
	/// </summary>
	None,

	/// <summary>
	/// Waiting for input
	/// </summary>
	Possible,

	/// <summary>
	/// Gesture has begun but is not yet completed
	/// </summary>
	Began,

	/// <summary>
	/// Gesture has detected a change in input
	/// </summary>
	Changed,

	/// <summary>
	/// Gesture has completed successfully and Complete() has been called
	/// </summary>
	Ended,

	/// <summary>
	/// Gersture has been cancelled and Cancel was called
	/// </summary>
	Cancelled,

	/// <summary>
	/// Gesture has failed; gestures transition to this state automatically.
	/// Failed gestures will not receive further input events.
	/// </summary>
	Failed

}

#endregion

#region Interfaces

/// <summary>
/// Classes that implement this interface are dfControl instances, but are responsible
/// for returning sub-renderings of the control for rendering, as opposed to the control
/// itself directly implementing rendering code. 
/// </summary>
public interface IDFMultiRender
{
	/// <summary>
	/// Called by the dfGUIManager to allow any child controls to perform its regular
	/// rendering function. In order for child renderers to be realized, this 
	/// method must return a dfList containing the dfRenderData entries
	/// to use for rendering.
	/// </summary>
	dfList<dfRenderData> RenderMultiple();

}

/// <summary>
/// This interface is implemented by all components that provide support for DataBinding
/// </summary>
public interface IDataBindingComponent
{
	/// <summary>
	/// Call this to initiate binding to the target object
	/// </summary>
	void Bind();

	/// <summary>
	/// Call this to remove any binding from the target object
	/// </summary>
	void Unbind();

}

/// <summary>
/// Defines the interface implemented by touch input adapters
/// </summary>
public interface IDFTouchInputSource
{
	/// <summary>
	/// Gets the number of points of contact between the user
	/// and the touch-enabled device
	/// </summary>
	int TouchCount { get; }

	/// <summary>
	/// Gets a list of dfTouchInfo objects representing current screen contact information
	/// </summary>
	System.Collections.Generic.IList<dfTouchInfo> Touches { get; }

	/// <summary>
	/// Called by the dfGUIManager to allow any components to keep their internal state 
	/// in sync with their input state; used only by legacy input components (Mouse and Touch)
	/// as well as the MouseWheelInput component; this is implemented on behalf of the Unity
	/// touch support (dfUnityTouchInputSource) and should NOT be called directly.
	/// </summary>
	void Update();

	/// <summary>
	/// Returns the touch information for the screen touch or mouse equivalent
	/// at the specified index
	/// </summary>
	/// <param name="index">Zero-based index of the touch indicator</param>
	dfTouchInfo GetTouch( int index );

}


/// <summary>
/// An abstraction around the Input and its corresponding touch / mouse values;
/// allows dfESTouchInputAdapter to encapsulate all input sources.  The methods
/// implemented in this class correspond directly to the methods included in the Unity
/// Input class. 
/// </summary>
public interface IInputAdapter
{
	/// <summary>
	/// Meant to match Input.GetKeyDown: true only in the frame the key went down, not while it is
	/// held.
	/// </summary>
	bool GetKeyDown( UnityEngine.KeyCode key );
	/// <summary>
	/// Counterpart of GetKeyDown: true only in the frame the key was released.
	/// </summary>
	bool GetKeyUp( UnityEngine.KeyCode key );
	/// <summary>
	/// Axis names are those of the Unity input manager, as with Input.GetAxis, such as
	/// "Horizontal".
	/// </summary>
	float GetAxis( string axisName );
	/// <summary>
	/// Returns a Vector2, so unlike Input.mousePosition it has no z. As in Unity, coordinates are
	/// screen pixels with the origin at the bottom left.
	/// </summary>
	UnityEngine.Vector2 GetMousePosition();
	/// <summary>
	/// Button indexes follow Unity: 0 left, 1 right, 2 middle. These differ from the dfMouseButtons
	/// flag values 1, 2 and 4, so convert between them rather than cast.
	/// </summary>
	bool GetMouseButton( int button );
	/// <summary>
	/// True only in the frame the button went down. GetMouseButton stays true for as long as it is
	/// held.
	/// </summary>
	bool GetMouseButtonDown( int button );
	/// <summary>
	/// True only in the frame the button was released.
	/// </summary>
	bool GetMouseButtonUp( int button );

}


/// <summary>
/// Defines the interface used by the DaikonForge DataBinding system to identify
/// values that can be monitored for changes
/// </summary>
public interface IObservableValue
{
	/// <summary>
	/// Typed as object, so value types come back boxed and the caller has to cast them.
	/// </summary>
	object Value { get; } 
	/// <summary>
	/// The interface fixes no rule for when this turns false again. That belongs to each
	/// implementing type.
	/// </summary>
	bool HasChanged { get; }

}

#endregion

#region Markup

/// <summary>
/// A simple enum representing the available (supported) textures in the infinie runner template
/// </summary>
public enum MyTextures 
{
	/// <summary>
	/// Values are set explicitly, so reordering the members keeps their numbers. Unity stores enum
	/// fields as integers, so changing a value remaps data already saved.
	/// </summary>
	play = 0,
	t_share = 1,
	f_share = 2,
	/// <summary>
	/// A member added after this one without a value gets 4, the next integer, which keeps the
	/// values unique.
	/// </summary>
	b_share = 3,

}

#endregion

namespace GooglePlayGames.BasicApi
{
  /// <summary>
  /// Handlers receive the invitation together with shouldAutoAccept, so any method assigned here
  /// has to take both.
  /// </summary>
  public delegate void InvitationReceivedDelegate(
    GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);
    
  /// <summary>
  /// Takes a bool flag and a byte array and returns a byte array. The signature does not say
  /// whether data is changed in place, so callers should use the returned array.
  /// </summary>
  public delegate byte[] BufferEncrypter(bool encrypt, byte[] data); 

}

namespace GooglePlayGames.BasicApi.Multiplayer
{
  /// <summary>
  /// Receives the turn-based match and shouldAutoLaunch. It has the same two-argument shape as
  /// InvitationReceivedDelegate.
  /// </summary>
  public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

/// <summary>
/// Defines the unit of measurement for each quantity in the database.
/// </summary>
public enum IngredientUnit
{
	/// <summary>
	/// A generic "measuring spoon", as opposed to a serving spoon
	/// </summary>
	Spoon,
	
	/// <summary>
	/// A cup measurement, notionally equalling ~240ml
	/// </summary>
	Cup,
	
	/// <summary>
	/// A container of volume at least 1.5x larger than a Cup
	/// </summary>
	Bowl,
	
	/// <summary>
	/// An item, such as an apple, or a baguette slice
	/// </summary>
	Piece
	
}

/// <summary>
/// Defines the ways in which two shapes can intersect
/// </summary>
public enum dfIntersectionType
{
	/// <summary>
	/// The shapes do not intersect
	/// </summary>
	None,

	/// <summary>
	/// One shape lies entirely inside the other
	/// </summary>
	Inside,

	/// <summary>
	/// The shapes partially overlap
	/// </summary>
	Intersecting

}

/// <summary>
/// Language codes, derived from iso-639-1 http://en.wikipedia.org/wiki/List_of_ISO_639-1_codes
/// Used to determine plural and cardinal rules for international content
/// </summary>
public enum dfLanguageCode
{
	/// <summary>
	/// None is 0, the value of any unset field of this type. Unity serializes enum fields as
	/// integers, so append new codes at the end, because inserting one shifts every code after it.
	/// The list is ordered by English name, not by code.
	/// </summary>
	None,
	
	/// <summary>
	/// Abkhazian
	/// </summary>
	AB, 
	
	/// <summary>
	/// Afar
	/// </summary>
	AA, 
	
	/// <summary>
	/// Afrikaans
	/// </summary>
	AF, 
	
	/// <summary>
	/// Albanian
	/// </summary>
	SQ, 
	
	/// <summary>
	/// Amharic
	/// </summary>
	AM, 
	
	/// <summary>
	/// Arabic
	/// </summary>
	AR, 
	
	/// <summary>
	/// Aragonese
	/// </summary>
	AN, 
	
	/// <summary>
	/// Armenian
	/// </summary>
	HY, 
	
	/// <summary>
	/// Assamese
	/// </summary>
	AS, 
	
	/// <summary>
	/// Avestan
	/// </summary>
	AE, 
	
	/// <summary>
	/// Aymara
	/// </summary>
	AY, 
	
	/// <summary>
	/// Azerbaijani
	/// </summary>
	AZ,
	
	/// <summary>
	/// Bashkir
	/// </summary>
	BA, 
	
	/// <summary>
	/// Basque
	/// </summary>
	EU, 
	
	/// <summary>
	/// Belarusian
	/// </summary>
	BE, 
	
	/// <summary>
	/// Bengali
	/// </summary>
	BN, 
	
	/// <summary>
	/// Bihari
	/// </summary>
	BH, 
	
	/// <summary>
	/// Bislama
	/// </summary>
	BI, 
	
	/// <summary>
	/// Bosnian
	/// </summary>
	BS, 
	
	/// <summary>
	/// Breton
	/// </summary>
	BR, 
	
	/// <summary>
	/// Bulgarian
	/// </summary>
	BG, 
	
	/// <summary>
	/// Burmese
	/// </summary>
	MY, 
	
	/// <summary>
	/// Catalan; Valencian
	/// </summary>
	CA, 
	
	/// <summary>
	/// Chamorro
	/// </summary>
	CH, 
	
	/// <summary>
	/// Chechen
	/// </summary>
	CE, 
	
	/// <summary>
	/// Chinese
	/// </summary>
	ZH, 
	
	/// <summary>
	/// Church Slavic; Old Slavonic; Church Slavonic; Old Bulgarian; Old Church Slavonic
	/// </summary>
	CU, 
	
	/// <summary>
	/// Chuvash
	/// </summary>
	CV, 
	
	/// <summary>
	/// Cornish
	/// </summary>
	KW, 
	
	/// <summary>
	/// Corsican
	/// </summary>
	CO, 
	
	/// <summary>
	/// Croatian
	/// </summary>
	HR, 
	
	/// <summary>
	/// Czech
	/// </summary>
	CS, 
	
	/// <summary>
	/// Danish
	/// </summary>
	DA, 
	
	/// <summary>
	/// Divehi; Dhivehi; Maldivian
	/// </summary>
	DV, 
	
	/// <summary>
	/// Dutch; Flemish
	/// </summary>
	NL, 
	
	/// <summary>
	/// Dzongkha
	/// </summary>
	DZ, 
	
	/// <summary>
	/// English
	/// </summary>
	EN, 
	
	/// <summary>
	/// Esperanto
	/// </summary>
	EO, 
	
	/// <summary>
	/// Estonian
	/// </summary>
	ET, 
	
	/// <summary>
	/// Faroese
	/// </summary>
	FO, 
	
	/// <summary>
	/// Fijian
	/// </summary>
	FJ, 
	
	/// <summary>
	/// Finnish
	/// </summary>
	FI, 
	
	/// <summary>
	/// French
	/// </summary>
	FR, 
	
	/// <summary>
	/// Gaelic; Scottish Gaelic
	/// </summary>
	GD, 
	
	/// <summary>
	/// Galician
	/// </summary>
	GL, 
	
	/// <summary>
	/// Georgian
	/// </summary>
	KA, 
	
	/// <summary>
	/// German
	/// </summary>
	DE, 
	
	/// <summary>
	/// Greek, Modern (1453-)
	/// </summary>
	EL, 
	
	/// <summary>
	/// Guarani
	/// </summary>
	GN, 
	
	/// <summary>
	/// Gujarati
	/// </summary>
	GU, 
	
	/// <summary>
	/// Haitian; Haitian Creole
	/// </summary>
	HT, 
	
	/// <summary>
	/// Hausa
	/// </summary>
	HA, 
	
	/// <summary>
	/// Hebrew
	/// </summary>
	HE, 
	
	/// <summary>
	/// Herero
	/// </summary>
	HZ, 
	
	/// <summary>
	/// Hindi
	/// </summary>
	HI, 
	
	/// <summary>
	/// Hiri Motu
	/// </summary>
	HO, 
	
	/// <summary>
	/// Hungarian
	/// </summary>
	HU, 
	
	/// <summary>
	/// Icelandic
	/// </summary>
	IS, 
	
	/// <summary>
	/// Ido
	/// </summary>
	IO, 
	
	/// <summary>
	/// Indonesian
	/// </summary>
	ID, 
	
	/// <summary>
	/// Interlingua (International Auxiliary Language Association)
	/// </summary>
	IA, 
	
	/// <summary>
	/// Interlingue; Occidental
	/// </summary>
	IE, 
	
	/// <summary>
	/// Inuktitut
	/// </summary>
	IU, 
	
	/// <summary>
	/// Inupiaq
	/// </summary>
	IK, 
	
	/// <summary>
	/// Irish
	/// </summary>
	GA, 
	
	/// <summary>
	/// Italian
	/// </summary>
	IT, 
	
	/// <summary>
	/// Japanese
	/// </summary>
	JA, 
	
	/// <summary>
	/// Javanese
	/// </summary>
	JV, 
	
	/// <summary>
	/// Kalaallisut; Greenlandic
	/// </summary>
	KL, 
	
	/// <summary>
	/// Kannada
	/// </summary>
	KN, 
	
	/// <summary>
	/// Kashmiri
	/// </summary>
	KS, 
	
	/// <summary>
	/// Kazakh
	/// </summary>
	KK, 
	
	/// <summary>
	/// Khmer
	/// </summary>
	KM, 
	
	/// <summary>
	/// Kikuyu; Gikuyu
	/// </summary>
	KI, 
	
	/// <summary>
	/// Kinyarwanda
	/// </summary>
	RW, 
	
	/// <summary>
	/// Kirghiz; Kyrgyz
	/// </summary>
	KY, 
	
	/// <summary>
	/// Komi
	/// </summary>
	KV, 
	
	/// <summary>
	/// Korean
	/// </summary>
	KO, 
	
	/// <summary>
	/// Kuanyama; Kwanyama
	/// </summary>
	KJ, 
	
	/// <summary>
	/// Kurdish
	/// </summary>
	KU, 
	
	/// <summary>
	/// Lao
	/// </summary>
	LO, 
	
	/// <summary>
	/// Latin
	/// </summary>
	LA, 
	
	/// <summary>
	/// Latvian
	/// </summary>
	LV, 
	
	/// <summary>
	/// Limburgan; Limburger; Limburgish
	/// </summary>
	LI, 
	
	/// <summary>
	/// Lingala
	/// </summary>
	LN, 
	
	/// <summary>
	/// Lithuanian
	/// </summary>
	LT, 
	
	/// <summary>
	/// Luxembourgish; Letzeburgesch
	/// </summary>
	LB, 
	
	/// <summary>
	/// Macedonian
	/// </summary>
	MK, 
	
	/// <summary>
	/// Malagasy
	/// </summary>
	MG, 
	
	/// <summary>
	/// Malay
	/// </summary>
	MS, 
	
	/// <summary>
	/// Malayalam
	/// </summary>
	ML, 
	
	/// <summary>
	/// Maltese
	/// </summary>
	MT, 
	
	/// <summary>
	/// Manx
	/// </summary>
	GV, 
	
	/// <summary>
	/// Maori
	/// </summary>
	MI, 
	
	/// <summary>
	/// Marathi
	/// </summary>
	MR, 
	
	/// <summary>
	/// Marshallese
	/// </summary>
	MH, 
	
	/// <summary>
	/// Moldavian
	/// </summary>
	MO, 
	
	/// <summary>
	/// Mongolian
	/// </summary>
	MN, 
	
	/// <summary>
	/// Nauru
	/// </summary>
	NA, 
	
	/// <summary>
	/// Navajo; Navaho
	/// </summary>
	NV, 
	
	/// <summary>
	/// Ndebele, North; North Ndebele
	/// </summary>
	ND, 
	
	/// <summary>
	/// Ndebele, South; South Ndebele
	/// </summary>
	NR, 
	
	/// <summary>
	/// Ndonga
	/// </summary>
	NG, 
	
	/// <summary>
	/// Nepali
	/// </summary>
	NE, 
	
	/// <summary>
	/// Northern Sami
	/// </summary>
	SE, 
	
	/// <summary>
	/// Norwegian
	/// </summary>
	NO, 
	
	/// <summary>
	/// Norwegian Bokmål; Bokmål, Norwegian; Bokmal
	/// </summary>
	NB, 
	
	/// <summary>
	/// Norwegian Nynorsk; Nynorsk, Norwegian
	/// </summary>
	NN, 
	
	/// <summary>
	/// Chichewa; Chewa; Nyanja
	/// </summary>
	NY, 
	
	/// <summary>
	/// Occitan (post 1500); Provençal
	/// </summary>
	OC, 
	
	/// <summary>
	/// Oriya
	/// </summary>
	OR, 
	
	/// <summary>
	/// Oromo
	/// </summary>
	OM, 
	
	/// <summary>
	/// Ossetian; Ossetic
	/// </summary>
	OS, 
	
	/// <summary>
	/// Pali
	/// </summary>
	PI, 
	
	/// <summary>
	/// Panjabi; Punjabi
	/// </summary>
	PA, 
	
	/// <summary>
	/// Persian
	/// </summary>
	FA, 
	
	/// <summary>
	/// Polish
	/// </summary>
	PL, 
	
	/// <summary>
	/// Portuguese
	/// </summary>
	PT, 
	
	/// <summary>
	/// Pushto
	/// </summary>
	PS, 
	
	/// <summary>
	/// Quechua
	/// </summary>
	QU, 
	
	/// <summary>
	/// Romansh
	/// </summary>
	RM, 
	
	/// <summary>
	/// Romanian
	/// </summary>
	RO, 
	
	/// <summary>
	/// Rundi
	/// </summary>
	RN, 
	
	/// <summary>
	/// Russian
	/// </summary>
	RU, 
	
	/// <summary>
	/// Samoan
	/// </summary>
	SM, 
	
	/// <summary>
	/// Sango
	/// </summary>
	SG, 
	
	/// <summary>
	/// Sanskrit
	/// </summary>
	SA, 
	
	/// <summary>
	/// Sardinian
	/// </summary>
	SC, 
	
	/// <summary>
	/// Croatian
	/// </summary>
	SH, 
	
	/// <summary>
	/// Serbian
	/// </summary>
	SR, 
	
	/// <summary>
	/// Shona
	/// </summary>
	SN, 
	
	/// <summary>
	/// Sichuan Yi; Nuosu
	/// </summary>
	II, 
	
	/// <summary>
	/// Sindhi
	/// </summary>
	SD, 
	
	/// <summary>
	/// Sinhala; Sinhalese
	/// </summary>
	SI, 
	
	/// <summary>
	/// Slovak
	/// </summary>
	SK, 
	
	/// <summary>
	/// Slovenian
	/// </summary>
	SL, 
	
	/// <summary>
	/// Somali
	/// </summary>
	SO, 
	
	/// <summary>
	/// Sotho, Southern
	/// </summary>
	ST, 
	
	/// <summary>
	/// Spanish; Castilian
	/// </summary>
	ES, 
	
	/// <summary>
	/// Sundanese
	/// </summary>
	SU, 
	
	/// <summary>
	/// Swahili
	/// </summary>
	SW, 
	
	/// <summary>
	/// Swati
	/// </summary>
	SS, 
	
	/// <summary>
	/// Swedish
	/// </summary>
	SV, 
	
	/// <summary>
	/// Tagalog
	/// </summary>
	TL, 
	
	/// <summary>
	/// Tahitian
	/// </summary>
	TY, 
	
	/// <summary>
	/// Tajik
	/// </summary>
	TG, 
	
	/// <summary>
	/// Tamil
	/// </summary>
	TA, 
	
	/// <summary>
	/// Tatar
	/// </summary>
	TT, 
	
	/// <summary>
	/// Telugu
	/// </summary>
	TE, 
	
	/// <summary>
	/// Thai
	/// </summary>
	TH, 
	
	/// <summary>
	/// Tibetan
	/// </summary>
	BO, 
	
	/// <summary>
	/// Tigrinya
	/// </summary>
	TI, 
	
	/// <summary>
	/// Tonga (Tonga Islands)
	/// </summary>
	TO, 
	
	/// <summary>
	/// Tsonga
	/// </summary>
	TS, 
	
	/// <summary>
	/// Tswana
	/// </summary>
	TN, 
	
	/// <summary>
	/// Turkish
	/// </summary>
	TR, 
	
	/// <summary>
	/// Turkmen
	/// </summary>
	TK, 
	
	/// <summary>
	/// Twi
	/// </summary>
	TW, 
	
	/// <summary>
	/// Uighur; Uyghur
	/// </summary>
	UG, 
	
	/// <summary>
	/// Ukrainian
	/// </summary>
	UK, 
	
	/// <summary>
	/// Urdu
	/// </summary>
	UR, 
	
	/// <summary>
	/// Uzbek
	/// </summary>
	UZ, 
	
	/// <summary>
	/// Vietnamese
	/// </summary>
	VI, 
	
	/// <summary>
	/// Volapük
	/// </summary>
	VO, 
	
	/// <summary>
	/// Walloon
	/// </summary>
	WA, 
	
	/// <summary>
	/// Welsh
	/// </summary>
	CY, 
	
	/// <summary>
	/// Western Frisian
	/// </summary>
	FY, 
	
	/// <summary>
	/// Wolof
	/// </summary>
	WO, 
	
	/// <summary>
	/// Xhosa
	/// </summary>
	XH, 
	
	/// <summary>
	/// Yiddish
	/// </summary>
	YI, 
	
	/// <summary>
	/// Yoruba
	/// </summary>
	YO, 
	
	/// <summary>
	/// Zhuang; Chuang
	/// </summary>
	ZA, 
	
	/// <summary>
	/// Zulu
	/// </summary>
	ZU,

}
/// <summary>
/// Defines the values for the display property of markup elements
/// </summary>
public enum dfMarkupDisplayType
{
	/// <summary>
	/// Members are camel case forms of the hyphenated CSS display keywords, e.g. tableRowGroup for
	/// table-row-group. inline is 0, so an unset field reads as inline, which is also the CSS
	/// initial value of display.
	/// </summary>
	inline,
	
	/// <summary>
	/// As in CSS, a block starts on a new line and spans the width of its container.
	/// </summary>
	block,
	
	/// <summary>
	/// CSS list-item: a block that also carries a list marker.
	/// </summary>
	listItem,
	
	/// <summary>
	/// CSS inline-block: laid out inside as a block, but placed in the line like inline content.
	/// </summary>
	inlineBlock,
	
	/// <summary>
	/// CSS table: a block-level table box.
	/// </summary>
	table,
	
	/// <summary>
	/// CSS inline-table: a table box that sits in the line like inline content.
	/// </summary>
	inlineTable,
	
	/// <summary>
	/// CSS table-row-group, the role tbody plays in HTML.
	/// </summary>
	tableRowGroup,
	
	/// <summary>
	/// CSS table-header-group, the role of thead. In CSS it is drawn before all other row groups.
	/// </summary>
	tableHeaderGroup,
	
	/// <summary>
	/// CSS table-footer-group, the role of tfoot. In CSS it is drawn after all other row groups.
	/// </summary>
	tableFooterGroup,
	
	/// <summary>
	/// CSS table-row, the role of tr.
	/// </summary>
	tableRow,
	
	/// <summary>
	/// CSS table-column-group, the role of colgroup. In CSS, column boxes carry properties for
	/// their cells but hold no content themselves.
	/// </summary>
	tableColumnGroup,
	
	/// <summary>
	/// CSS table-column, the role of col.
	/// </summary>
	tableColumn,
	
	/// <summary>
	/// CSS table-cell, the role of td and th.
	/// </summary>
	tableCell,
	
	/// <summary>
	/// CSS table-caption, the role of caption.
	/// </summary>
	tableCaption,
	
	/// <summary>
	/// CSS none: the element and its children produce no box at all, unlike a hidden element, which
	/// keeps its space.
	/// </summary>
	none,
	
	/// <summary>
	/// CSS inherit: takes the parent element's display value.
	/// </summary>
	inherit,

}

/// <summary>
/// Defines values for the text-align property
/// </summary>
public enum dfMarkupTextAlign
{
	/// <summary>
	/// Text is aligned to the left
	/// </summary>
	Left, 

	/// <summary>
	/// Text is aligned to the right 
	/// </summary>
	Right, 

	/// <summary>
	/// Text is centered within the element
	/// </summary>
	Center, 

	/// <summary>
	/// Text is aligned to the left and right through the addition of appropriate
	/// whitespace between the individual words
	/// </summary>
	Justify 
}

/// <summary>
/// Defines various values for the text-decoration property
/// </summary>
public enum dfMarkupTextDecoration
{
	/// <summary>
	/// Normal rendering
	/// </summary>
	None, 

	/// <summary>
	/// Text is underlined with a single pixel line beneath the text
	/// </summary>
	Underline, 

	/// <summary>
	/// Text is overlined with a single pixel line above the text
	/// </summary>
	Overline, 

	/// <summary>
	/// Text is struck-through with a line through the center of the text
	/// </summary>
	LineThrough 
}

/// <summary>
/// Identifies the type of token being processed by the lexical
/// analyzer
/// </summary>
public enum dfMarkupTokenType
{

	/// <summary>
	/// A value that cannot be mapped to the other members of this enum
	/// </summary>
	Invalid, 

	/// <summary>
	/// A sequence of text non-whitespace characters
	/// </summary>
	Text, 
	
	/// <summary>
	/// A non-newline whitespace sequence
	/// </summary>
	Whitespace, 
	
	/// <summary>
	/// Representation of a newline
	/// </summary>
	Newline,
	
	/// <summary>
	/// A start tag encountered while in markup mode
	/// </summary>
	StartTag,
	
	/// <summary>
	/// An end tag encountered while in markup mode
	/// </summary>
	EndTag

}

/// <summary>
/// Defines the various valid values for the vertical-align property
/// </summary>
public enum dfMarkupVerticalAlign
{
	/// <summary>
	/// The baseline of the element is aligned with the baseline (lowest edge) of the line box
	/// </summary>
	Baseline,

	/// <summary>
	/// The top edge of the line is aligned with the top edge of the bounding box of the element
	/// </summary>
	Top,

	/// <summary>
	/// Aligns the vertical midpoint of the element with the lowest point of lowercase letters
	/// of the first line and any subsequent wrapped lines of the block (to give the effect of
	/// middle alignment with each line rather than just the first)
	/// </summary>
	Middle,

	/// <summary>
	/// The lower edge of the line is aligned with the lower edge of the bounding box of the element
	/// </summary>
	Bottom,
	
	/// <summary>
	/// Vertical alignment is disabled
	/// </summary>
	None

}

/// <summary>
/// Defines the various methods that can be used to trigger the display of the mobile keyboard
/// </summary>
public enum dfMobileKeyboardTrigger
{
	/// <summary>
	/// Keyboard can only be displayed by calling ControlWithKeyboard.ShowKeyboard()
	/// programmaticaly
	/// </summary>
	Manual,
	
	/// <summary>
	/// When any of the affected controls receive focus, the mobile keyboard will
	/// automatically be displayed. 
	/// </summary>
	ShowOnFocus,
	
	/// <summary>
	/// When the user clicks on any of the associated controls, the mobile keyboard
	/// will be displayed. This is generally the most natural method of opening the
	/// virtual keyboard. 
	/// </summary>
	ShowOnClick
	
}

/// <summary>
/// Defines the state of the mouse buttons; intended to be provided with
/// the ShouldProcessControlInput method such that any event handler can
/// know specifically if the left mouse button was held down, for example.
/// </summary>
[System.Flags]
public enum dfMouseButtons
{
	/// <summary>
	/// No buttons are pressed
	/// </summary>
	None = 0,

	/// <summary>
	/// Left mouse button pressed
	/// </summary>
	Left = 1,

	/// <summary>
	/// Right mouse button pressed
	/// </summary>
	Right = 2,

	/// <summary>
	/// Middle mouse button pressed
	/// </summary>
	Middle = 4

}

#region Sprites 

/// <summary>
/// This enum defines the possible values for the dfAtlas.PlayMode property.
/// This setting determines the direction the frames are played when a 
/// dfSprite's Loop property is set to true.
/// </summary>
public enum dfPlayDirection
{
	/// <summary>
	/// Default setting
	/// </summary>
	Forward,

	/// <summary>
	/// Causes the frames to be played in reverse order when Loop is true
	/// </summary>
	Reverse

}

/// <summary>
/// This enum defines the behaviour of the content inside a dfProgressBar
/// when the ProgressValue property is modified. The effect of this is
/// most apparent on Sprite and Texture mode dfProgressBars, in which
/// the content is either stretched to fit the new size or is filled with
/// the new width plus some padding.
/// </summary>
public enum dfProgressFillMode
{
	/// <summary>
	/// Causes the dfProgressBar to grow or shrink the content 
	/// horizontally or vertically as the ProgressValue is changed. 
	/// If this mode is selected, the content can potentially 
	/// have an adverse effect on the visible aspect ratio of the 
	/// control.
	/// </summary>
	Stretch,

	/// <summary>
	/// Causes the dfProgressBar to resize the individual image slices
	/// that make up the control's visuals to fit the new size. If this
	/// mode is selected, only the middle portion of the image will
	/// be used when resizing the control.
	/// </summary>
	Fill

}

/// <summary>
/// This enum defines the possible values for the dfSprite.SpriteFlip
/// property.  The dfSprite.SpriteFlip property may be toggled during
/// iterative development with sprite-based animations when searching
/// for a reduced representation of the animation in memory.
/// </summary>
[System.Flags]
public enum dfSpriteFlip
{
	/// <summary>
	/// Standard orientation; no flip applied
	/// </summary>
	None = 0,

	/// <summary>
	/// Flip the sprite horizontally on the X axis (mirrored image)
	/// </summary>
	FlipHorizontal = 1,

	/// <summary>
	/// Flip the sprite vertically onthe Y axis (upside-down image)
	/// </summary>
	FlipVertical = 2

}

#endregion

/// <summary>
/// This enum controls how a text-based control can automatically 
/// adjust the font size of the control to fit within the size of 
/// the container, or to fit within a particular screen resolution.
/// </summary>
public enum dfTextScaleMode
{
	/// <summary>
	/// The font size will remain untouched as the control's size changes.
	/// Changing the control's size may result in the text no longer
	/// fitting within the intended bounds.
	/// </summary>
	None,

	/// <summary>
	/// The control will automatically increase or decrease the font
	/// size to fit within the available control bounds. With this
	/// setting, changing the size of the control will also change
	/// the font size to match.
	/// </summary>
	ControlSize,

	/// <summary>
	/// The control will provide an algorithm that will increase or 
	/// decrease the font size as the GUIView is resized. Ignores 
	/// changes to the control size.
	/// </summary>
	ScreenResolution

}

/// <summary>
/// Defines how the dfTweenControlSize, dfTweenRotation, dfTweenColor,
/// dfTweenPosition, and dfTweenOpacity tweens stop and handle multiple
/// repetitions. 
/// </summary>
public enum dfTweenLoopType
{
	/// <summary>
	/// Animation runs once and then stops
	/// </summary>
	Once,

	/// <summary>
	/// The animation freezes for one frame at the end of each repetition
	/// before starting the next repetition from where it left off (i.e.
	/// if the animation is rotating a control, then at the end of a repetition 
	/// the control would freeze, snap back into its start rotation, then 
	/// continue on with the next repetition)
	/// </summary>
	Loop,

	/// <summary>
	/// The tween will repeat in "yo-yo" mode, in which each tween progresses
	/// first from Start to End, and then back again from End to Start
	/// </summary>
	PingPong

}

/// <summary>
/// Defines the various values for the vertical-align property
/// </summary>
public enum dfVerticalAlignment
{
	/// <summary>
	/// Aligns the control to the top of the parent container
	/// </summary>
	Top, 

	/// <summary>
	/// Aligns the control to the vertical middle of the parent container
	/// </summary>
	Middle, 

	/// <summary>
	/// Aligns the control to the bottom of the parent container
	/// </summary>
	Bottom 

}
