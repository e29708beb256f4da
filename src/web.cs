using UnityEngine;

public class web : MonoBehaviour
{
}
