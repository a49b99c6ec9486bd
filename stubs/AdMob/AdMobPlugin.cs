// Stand-in for the AdMob ad plug-in, not the plug-in itself: only the type of a field in
// VictorySlideIn, which shows no ads.
public class AdMobPlugin {}
