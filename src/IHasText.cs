/*
 * Contract for objects that supply their own TextToSay.
 */
using UnityEngine;

public interface IHasText
{
    TextToSay GetTextToSay();
}
