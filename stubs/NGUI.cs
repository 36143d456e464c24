// Stand-in for NGUI, the UI plug-in: only the label the scripts write to.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
