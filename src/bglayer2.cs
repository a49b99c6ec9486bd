/*
 * Builds the same layered backdrop as bglayer1, but in Start, with fixed counts of 60, 60, 12 and
 * 15 pieces, and parented under bgParent. Each layer starts at its own offset from this object,
 * higher and deeper in z for farther layers. Pieces chain end to end through each prefab's "bgend"
 * child, so each layer's length depends on the prefab sizes.
 */
using UnityEngine;

public class bglayer2 : MonoBehaviour {

	public GameObject wall;
	public GameObject turret;
	public GameObject bridge;
	public GameObject spire;
	public GameObject spiretwo;

	public Transform bgParent;
	public GameObject lastObject;

	public Material mat1;
	public Material mat2;
	public Material mat3;

	private Vector3 creationPoint = new Vector3();

	// Use this for initialization
	void Start () {

		creationPoint = transform.position;
		// Front layer: 60 walls with mat1, placed back to back.
		for (int i = 0; i < 60; i++) {
			instantiateChoice(0);
			
			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat1;
			lastObject.transform.parent = bgParent;
		}
		
		creationPoint = new Vector3(transform.position.x - 35, transform.position.y + 2, transform.position.z + 25);
		for (int i = 0; i < 60; i++) {
			// Yields 0 to 3: three picks in four are walls, the rest are turrets.
			int choiceNum = Random.Range(0,4);
			instantiateChoice(choiceNum);
			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat2;
			lastObject.transform.parent = bgParent;
		}
		
		creationPoint = new Vector3(transform.position.x - 45, transform.position.y + 4, transform.position.z + 30);
		for (int i = 0; i < 12; i++) {
			// An extra gap of 10 to 40 units before each of the 12 third-layer pieces, on top of
			// the chaining.
			float xOffset = Random.Range (10f, 40f);
			creationPoint.x += xOffset;
			int choiceNum = Random.Range(3,7);
			instantiateChoice(choiceNum);	
			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat2;
			lastObject.transform.parent = bgParent;
		}
		
		creationPoint = new Vector3(transform.position.x - 85, transform.position.y + 10, transform.position.z + 55);
		for (int i = 0; i < 15; i++) {
			// The back layer uses smaller gaps of 8 to 25 units and mat3.
			float xOffset = Random.Range (8f, 25f);
			creationPoint.x += xOffset;
			int choiceNum = Random.Range(3,7);
			instantiateChoice(choiceNum);
			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat3;
			lastObject.transform.parent = bgParent;
		}
	}
	
	/// <summary>
	/// Cases 0 to 2 all place a wall, which weights wall picks from Range(0,4).
	/// </summary>
	void instantiateChoice(int i) {
		switch(i) {
		case 0:
			//wall
			lastObject = Instantiate(wall, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 1:
			lastObject = Instantiate(wall, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 2:
			lastObject = Instantiate(wall, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 3:
			lastObject = Instantiate(turret, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 4:
			lastObject = Instantiate(bridge, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 5:
			lastObject = Instantiate(spire, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		case 6:
			lastObject = Instantiate(spiretwo, creationPoint, Quaternion.Euler(0,0,0)) as GameObject;
			break;
		}
		
		// Every prefab must have a "bgend" child, because the next piece starts at its position.
		creationPoint = lastObject.transform.FindChild ("bgend").transform.position;
	}
}
