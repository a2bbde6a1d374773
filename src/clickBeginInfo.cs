/*
 * Record of a click start: the actors involved, the start time and an active flag.
 */
using System.Collections.Generic;
using UnityEngine;


    public struct clickBeginInfo
    {
        public List<sdGameActor> actors;
        public float beginTime;
        public bool Active;
    }
