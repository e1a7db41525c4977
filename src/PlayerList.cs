/*
 * A MonoBehaviour that has only an empty constructor.
 */
using UnityEngine;

public class PlayerList : MonoBehaviour
{
		public PlayerList ()
		{
		}
}
