// Stand-in for the engine's standard assets: the first-person input the scripts turn off.
using UnityEngine;

public class FPSInputController : MonoBehaviour { }
