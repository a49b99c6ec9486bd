/*
 * Builds a four-layer scenery backdrop sized from bgLength, which must be set before
 * makeBackground is called. Each layer starts at its own offset from this object and chains
 * prefabs end to end, because instantiateChoice moves the creation point to each new object's
 * "bgend" child. Farther layers sit higher and deeper in z, use sparser random pieces and their
 * own material, and are all parented here.
 */
using UnityEngine;

public class bglayer1 : MonoBehaviour {


	public GameObject wall;
	public GameObject turret;
	public GameObject bridge;
	public GameObject spire;
	public GameObject spiretwo;

	public GameObject lastObject;

	public Material mat1;
	public Material mat2;
	public Material mat3;
	public int bgLength;

	private Vector3 creationPoint = new Vector3();

	public void makeBackground () {
		// A bgLength of 100 gives limit 20: 30 walls, 25 second-layer pieces, 4 third-layer pieces
		// (20*2/9) and 6 back-layer pieces.
		int limit = bgLength / 5;

		creationPoint = transform.position;
		for (int i = 0; i < limit + 10; i++) {
			instantiateChoice(0);

			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat1;
			lastObject.transform.parent = transform;
		}

		creationPoint = new Vector3(transform.position.x - 30, transform.position.y + 2, transform.position.z + 15);
		for (int i = 0; i < limit + 5; i++) {
			// Range(0,4) yields 0 to 3, so three picks in four are walls and the rest are turrets.
			int choiceNum = Random.Range(0,4);
			instantiateChoice(choiceNum);

			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat2;
			lastObject.transform.parent = transform;
		}

		creationPoint = new Vector3(transform.position.x - 45, transform.position.y + 4, transform.position.z + 25);
		for (int i = 0; i < (limit * 2 / 9); i++) {
			float xOffset = Random.Range (10f, 40f);
			// Random gaps of 10 to 40 units, added on top of the chaining, spread these pieces
			// apart.
			creationPoint.x += xOffset;
			// Range(3,7) yields 3 to 6: a turret, bridge, spire or spiretwo.
			int choiceNum = Random.Range(3,7);
			instantiateChoice(choiceNum);

			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat2;
			lastObject.transform.parent = transform;
		}

		creationPoint = new Vector3(transform.position.x - 100, transform.position.y + 10.2f, transform.position.z + 35);
		for (int i = 0; i < limit / 3; i++) {
			float xOffset = Random.Range (8f, 25f);
			creationPoint.x += xOffset;

			int choiceNum = Random.Range(3,7);
			instantiateChoice(choiceNum);

			//creates one layer
			lastObject.transform.FindChild("mesh").renderer.material = mat3;
			lastObject.transform.parent = transform;
		}


	}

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

		// Every prefab needs a "bgend" child, because the next piece starts at its position.
		creationPoint = lastObject.transform.FindChild ("bgend").transform.position;
	}
}
