// Stand-in for NGUI's label widget (outside code, not on this machine): a component with text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
