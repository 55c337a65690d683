/*
 * An empty component; each ball's line field points to its lane's one.
 */
using UnityEngine;

public class Line : MonoBehaviour
{
}
