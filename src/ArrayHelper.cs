public static class ArrayHelper {
	
    /// <summary>
    /// ArrayTools: Deletes an item at a specified index of an array.
    /// </summary>
    public static T[] DeleteAtIndex<T>(T[] oldArray, int deleteIndex)
	{
		T[] newArray = new T[oldArray.Length - 1];
        int index = 0;
 
        for (int i = 0; i < oldArray.Length; i++)
        {
            if (i == deleteIndex)
            {
                --index; //Continue if equal
            }
            else //Add to array
            {
                newArray[index] = oldArray[i];                                        
            }
            ++index;
        }
		return newArray;
	}
    /// <summary>
    /// Inserts an item at a specified index in an array.
    /// </summary>
    public static T[] InsertAtIndex<T>(T[] oldArray, T newElement, int insertIndex)
    {
        T[] newArray = new T[oldArray.Length + 1];
        int index = 0;
        // Example: {a,b} with x at index 1 gives {a,x,b}.
        for (int i = 0; i < oldArray.Length; ++i)
        {
            //Insert at specified index by comparing to i value
            if (i == insertIndex)
            {
                //Add the element to the specifed place.
                newArray[index] = newElement;
                ++index;
                //Then add the remaining items of the old array
                newArray[index] = oldArray[i];
            }
            else
            {
                newArray[index] = oldArray[i];
            }
            ++index;
        }
        // Appending at the end: the loop never reaches that index.
        if (insertIndex == oldArray.Length)
        {
            newArray[index] = newElement;
        }
        return newArray;
    }

}
