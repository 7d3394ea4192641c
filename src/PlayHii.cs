/*
 * On entering the animator state this behaviour is attached to, it gets CharacterSoundPlayer from
 * tmp and calls PlayAnim_1.
 */
using UnityEngine;

public class PlayHii : StateMachineBehaviour {
    public GameObject tmp;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int LayerIndex)
    {

        tmp.GetComponent<CharacterSoundPlayer>().PlayAnim_1();
       
    }
}
