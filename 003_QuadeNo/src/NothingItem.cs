/*
 * Declares an empty class that holds no state and has a no-argument constructor.
 */
using UnityEngine;

public class NothingItem 
{

    public NothingItem()
    {
    }
}
