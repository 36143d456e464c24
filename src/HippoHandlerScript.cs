using UnityEngine;

public class HippoHandlerScript : MonoBehaviour {
}
