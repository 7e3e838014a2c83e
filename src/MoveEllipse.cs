/*
 * Moves the object around an ellipse centred on its starting local position, with m_A as the x
 * radius and m_B as the y radius, then puts it back and removes this component. The angle grows at
 * 2π × m_MovePingTimes / m_TimeLimity per second, so the defaults make 2 laps in 0.25 seconds.
 */
using UnityEngine;

public class MoveEllipse : MonoBehaviour {

    public float m_A = 10.0f;
    public float m_B = 10.0f;

    public int m_MovePingTimes = 2;
    public float m_TimeLimity = 0.25f;//一次位移周期持续的时间

    private float m_TimeRecord;
    private float m_AngularVelocity;
    private float m_AngularVelocityAcc;
    private Vector3 m_InitPos;
    private Vector3 m_OriginPos;

	// Use this for initialization
	void Start () {

        m_TimeRecord = 0;
        m_AngularVelocity = 0;
        m_AngularVelocityAcc = Mathf.PI * 2 * m_MovePingTimes / m_TimeLimity;

        m_InitPos = gameObject.transform.localPosition;

        m_OriginPos = m_InitPos;
        m_OriginPos.x += m_A;
        gameObject.transform.localPosition = m_OriginPos;
	}
	
	// Update is called once per frame
	void Update () {

        // m_AngularVelocity accumulates the current angle in radians.
        m_AngularVelocity += m_AngularVelocityAcc * Time.deltaTime;

        float deltaX = m_A * Mathf.Cos(m_AngularVelocity);
        float deltaY = m_B * Mathf.Sin(m_AngularVelocity);

        m_OriginPos = m_InitPos;
        m_OriginPos.x += deltaX;
        m_OriginPos.y += deltaY;

        gameObject.transform.localPosition = m_OriginPos;

        // A m_TimeLimity above 1000 makes the motion endless, because the timer is never advanced.
        if (m_TimeLimity > 1000.0f)
        {
            return;
        }

        m_TimeRecord += Time.deltaTime;

        if (m_TimeRecord >= m_TimeLimity)
        {
            gameObject.transform.localPosition = m_InitPos;
            Destroy(this);
        }

	}
}
