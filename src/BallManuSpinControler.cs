/*
 * Bends an airborne ball sideways after the shot and shows a hint while it does, with the side
 * chosen by which half of the screen was last tapped. Update records taps. FixedUpdate applies the
 * sideways push and sets _isWorking. LateUpdate reads that flag and _spinVel to show, place and
 * turn the hint object.
 */
using UnityEngine;

public class BallManuSpinControler : MonoBehaviour {
    /// <summary>
    /// Fraction of horizontal speed added sideways each physics step when the height ratio is 1.
    /// </summary>
    float SPD_RATIO = 0.1f;
    Rigidbody _rig;
    Ball _ball;
    Transform _ballTrans;    
    Quaternion qLeft;
    Quaternion qRight;
    float _ballRadius;
    float _screenW;
    GameObject hintObj;
    Transform hintArrow;
    Transform hintCircle;
    Vector3 _spinVel=Vector3.forward;


    bool _isDown;
    bool _isLeft;
    bool _isWorking;
	void Awake ()
    {
        _screenW = Screen.width;
        _ball = this.GetComponent<Ball>();
        _ballTrans = _ball.transform;
        _rig = _ball.GetComponent<Rigidbody>();
        // Half the collider height, which getRatioByHeight subtracts to measure height from the
        // ball's bottom.
        _ballRadius = _ball.GetComponent<Collider>().bounds.size.y / 2;
        // Yaw turns of +90 and -90 degrees that swing a velocity to one side of its direction of
        // travel.
        qLeft = Quaternion.Euler(0, 90, 0);
        qRight = Quaternion.Euler(0, -90, 0);

        GameObject prefab = Resources.Load<GameObject>("prefabs/BallManuSpinPrefab");
        hintObj = Instantiate(prefab);
        hintObj.SetActive(false);

        hintArrow = hintObj.transform.Find("arrow");
        hintCircle = hintObj.transform.Find("circle");
    }
	void Update ()
    {
        // This is cleared every frame, so only a tap from this very frame suppresses the push.
        // _isLeft keeps the last side and stays false until the first tap.
        _isDown = false;
        if (Input.GetMouseButtonDown(0))
        {
            _isDown = true;
            if (Input.mousePosition.x > _screenW/2)
            {
                _isLeft = false;
            }
            else
            {
                _isLeft = true;
            }
        }
	}

    void FixedUpdate()
    {
        _isWorking = false;
        if (_isDown) {
            return;
        }

        if (!GameSession.instance.shooted) {
            return;
        }


        if (_ball.grounded) {            
            return ;
        }

        Quaternion turn = _isLeft ? qLeft : qRight;
        // Rotating the velocity 90 degrees about Y and dropping its vertical part gives a
        // direction perpendicular to the horizontal travel.
        Vector3 sideVel = turn * _rig.velocity;
        sideVel.y = 0;
        Vector3 axis = sideVel.normalized;

        _spinVel = sideVel;
        _spinVel.y = 0;

        Vector3 copyVel = _rig.velocity;
        copyVel.y = 0;
        // The push scales with horizontal speed and height: at 20 units/s horizontal and a ratio
        // of 1, 20 * 0.1 * 1 = 2 units/s are added sideways this step.
        _rig.velocity += axis * copyVel.magnitude * SPD_RATIO*getRatioByHeight();
        _isWorking = true;
    }


    void LateUpdate()
    {
        if (!_isWorking)
        {
            if (hintObj.activeSelf) {
                hintObj.SetActive(false);
            }
        }
        else {
            if (!hintObj.activeSelf) {
                hintObj.SetActive(true);

                // On first showing, the arrow snaps to the flat travel direction so the lerp below
                // starts from there rather than from an old rotation.
                var v = _rig.velocity;
                v.y = 0;

                Quaternion q = Quaternion.LookRotation(v);
                hintArrow.rotation = q;
            }
        }

        hintObj.transform.position = _ballTrans.position;
        // A lerp factor of deltaTime*30 is 0.5 at 60 fps, so the arrow closes half its gap to
        // _spinVel each frame.
        hintArrow.rotation = Quaternion.Lerp(hintArrow.rotation, Quaternion.LookRotation(_spinVel), Time.deltaTime * 30);
        var circleRot = hintCircle.rotation;
        // The circle turns about Y at 30 degrees per second.
        circleRot*= Quaternion.Euler(0, Time.deltaTime * 30, 0);
        hintCircle.rotation = circleRot;
    }

    float getRatioByHeight()
    {
        // Bottom height over 0.5, clamped: a bottom 0.25 above y=0 gives 0.5, anything from 0.5 up
        // gives 1, and below 0.025 (ratio under 0.05) gives 0, so there is no push near the
        // ground.
        float r = (_ballTrans.position.y - _ballRadius) / 0.5f;
        if (r > 1.0f) {
            r = 1.0f;
        }
        else if (r < 0.05f) {
            r = 0;
        }
        return r;
    }
}
