/*
 * Resets animator parameters when attack-tagged or "hurt" states begin, so each request plays
 * once. It also calls the Lua "ActionOver" function on this object's LuaComponent when an
 * attack-tagged state ends.
 */
using UnityEngine;
using LuaInterface;

public class AnimatorStateCallBack : StateMachineBehaviour
{

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
       // Entering any attack-tagged state sets "attack" back to 0, so the transition that set it
       // does not fire again.
       if (stateInfo.IsTag("attack"))//模糊查询攻击状态动画
        {
            animator.SetInteger("attack", 0); 
        }
        else if(stateInfo.IsName("hurt"))
        {
            animator.SetBool("hurt",false);
        }
    }  

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (stateInfo.IsTag("attack"))//同上
        {
            // GetComponent returns only one LuaComponent even if the object carries several.
            LuaComponent comp = animator.GetComponent<LuaComponent>();
            if (comp)
            {
                comp.CallCompLuaFunc("ActionOver");
            }
        }
    }

}
