/*
 * Turns a UI Slider into a horizontal joystick: value changes go to GameManager.SetX, and after
 * release the slider eases back to zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
 
public class MovementJoystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{    
    private const float LerpToCenterSpeed = 10f;
    private const float DeadZone = 0.5f;
    
    private bool _pointerDown;
    private Slider _slider;

    private void Awake()
    {
        _slider = GetComponent<Slider>();
        _slider.onValueChanged.AddListener(OnValueChange);
    }

    private void OnValueChange(float value)
    {
        // Values under 0.5 in magnitude are sent as 0.
        if (Mathf.Abs(value) < DeadZone)
        {
            value = 0;
        }
        
        GameManager.Inst.SetX(value);
        
    }

    void Update()
    {
        if (!_pointerDown)
        {
            // At 60 fps, deltaTime times 10 is about 0.17, so each frame moves about a sixth of
            // the way to centre.
            _slider.value = Mathf.Lerp(_slider.value, 0, Time.deltaTime * LerpToCenterSpeed);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        _pointerDown = true;
    }
 
    public void OnPointerUp(PointerEventData eventData)
    {
        _pointerDown = false;
    }
}
