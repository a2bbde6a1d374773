/*
 * Placement of a dialogue character: object, position, rotation, name, camera distance.
 */
using UnityEngine;

    internal struct stDialogueCharacter
    {
        public GameObject character;
        public Vector3 pos;
        public Quaternion rotate;
        public string name;
        public float cameraDis;
    }
