using UnityEngine;

// The script on a jewel's object, which JewelInfo keeps.
public class JewelStatus : MonoBehaviour
{
}
