using UnityEngine;
using System.Collections;

/// <summary>
/// The character shop on "Camera/Shop": its coin count, which StoreInApp refreshes after a coin
/// pack is bought.
/// </summary>
public class ShopCharacter : MonoBehaviour
{
    public int coin;
}
