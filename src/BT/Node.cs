/*
 * A bare data node with no behavior: a float, an object payload, and five links to other nodes.
 */
using UnityEngine;

namespace BT
{
	public class Node
	{
		public float f = default(float);
		public object obj = null;
		public Node parent = null;
		public Node left = null;
		public Node right = null;
		public Node pre = null;
		public Node next = null;
	}
}
