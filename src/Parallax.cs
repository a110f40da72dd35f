/*
 * Sets this object's x to the main camera's travel since Start, reversed and divided by offset, so
 * larger offsets scroll less.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public partial class Parallax : MonoBehaviour
{
	public float offset;
	private float X;

	public virtual void Start()
	{
		X = Camera.main.transform.position.x;
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		// If the camera moves +10 and offset is 5, x becomes -2; the object's own starting x is
		// overwritten.
		position.x = (X - Camera.main.transform.position.x) / offset;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
