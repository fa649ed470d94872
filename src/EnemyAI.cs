/*
 * A component with no behaviour; other code only switches its enabled flag.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour
{
}
