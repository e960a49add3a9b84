/*
 * Enumerates three horizontal positions: right, center and left.
 */
using UnityEngine;

public enum SetPosi {
	right,
	center,
	left
}
