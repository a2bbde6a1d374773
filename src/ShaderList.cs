/*
 * Holds an array of shaders assigned to a scene object in the inspector.
 */
using UnityEngine;

public class ShaderList : MonoBehaviour {

	public Shader[] shaderList;
		
}
