/*
 * Contract for objects exposing UpdateLocale to refresh locale-dependent state.
 */
using UnityEngine;

public interface ILocatable
{
    void UpdateLocale();
}
