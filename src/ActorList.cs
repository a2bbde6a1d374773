/*
 * Keeps an ordered, growable list of sdActorInterface entries in a plain array, with Count marking
 * how many leading slots are in use. Add doubles the array when it is full, RemoveAt and Remove
 * shift later entries down, and Clear nulls the used slots but keeps the capacity.
 */
using UnityEngine;

public class ActorList
{
    public int Count = 0;
    public sdActorInterface[] actorList = new sdActorInterface[ActorList.CHUNK_SIZE];

    public ActorList()
    {
    }

    public void Clear()
    {
        for( int i=0; i<Count; ++i )
        {
            actorList[i] = null;
        }
        Count = 0;
    }

    public sdActorInterface this[int i]
    {
        get
        {
            return actorList[i];
        }

        set
        {
            actorList[i] = value;
        }
    }

    public void Add( sdActorInterface actor )
    {
        if ( Count >= actorList.Length )
        {
            // Starting from CHUNK_SIZE 16, the seventeenth Add grows the array to 32.
            sdActorInterface[] tmpBuffer = new sdActorInterface[ Count * 2 ]; // amortized

            for( int i =0; i<Count; ++i )
            {
                // copy array
                tmpBuffer[i] = actorList[i];
            }

            actorList = tmpBuffer; // directly changed without copy
        }

            actorList[Count] = actor;

        Count++;
    }

    public void RemoveAt( int index )
    {
        if( index >= Count || index < 0 )
        {
            return;
        }

        if( index == Count - 1 )
        {
            actorList[index] = null;
            Count--;
            return;
        }
       
        // Keeps order: removing index 1 of four entries moves entries 2 and 3 into slots 1 and 2.
        for( int i = index; i < Count - 1; ++i )
        {
            actorList[i] = actorList[i+1];
        }

        actorList[Count-1] = null;
        Count--;
    }

    public void Remove( sdActorInterface actor )
    {
        for( int i=0; i<Count; ++i )
        {
            // Only the first entry that compares equal is removed.
            if( actorList[i] == actor )
            {
                RemoveAt( i );
                break;
            }
        }
    }

    public const int CHUNK_SIZE = 16;
};
