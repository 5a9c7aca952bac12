// Stand-in for the Unity engine: what physics hands on a collision.
namespace UnityEngine;

public class Collision
{
}
