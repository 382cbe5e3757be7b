/*
 * Marker attribute for list fields; it carries no data.
 */
using UnityEngine;

public class SortableListAttribute : PropertyAttribute
{

    public SortableListAttribute()
    {
    }
 
    
}
