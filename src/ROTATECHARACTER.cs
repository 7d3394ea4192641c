/*
 * Declares an empty component with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.AI;



public class ROTATECHARACTER : MonoBehaviour {



}
