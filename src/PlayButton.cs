/*
 * Raises the success event when GameManager.NickName has any non-whitespace character, otherwise
 * the failure event, so a name like "  " fails.
 */
using UnityEngine;
using UnityEngine.Events;

public class PlayButton : MonoBehaviour
{
    [SerializeField]
    private UnityEvent OnSuccessfulNameVerificationEvent;
    [SerializeField]
    private UnityEvent OnFailedNameVerificationEvent;

    public void VerifyNickname()
    {
        if (GameManager.NickName.Trim().Length > 0)
        {
            OnSuccessfulNameVerificationEvent.Invoke();
        }
        else
        {
            OnFailedNameVerificationEvent.Invoke();
        }
    }
    
}
