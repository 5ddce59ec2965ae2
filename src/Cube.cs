/*
 * Moves the object along a chosen curve, one step per frame. A parameter starts at minus
 * _StartPoint and is advanced by _fSpeed on every Update. With _axis x, the parameter drives the
 * horizontal position, sometimes scaled or negated, and the selected function gives the height.
 * With _axis y, the roles are swapped. The step has no time scaling, so the speed in seconds
 * follows the frame rate.
 */
using UnityEngine;

public class Cube : MonoBehaviour
{
	int count = 0;
	
	/// <summary>
	/// Curve parameter, set in Start and advanced in Update. It serves both as the sweep coordinate
	/// and as the function argument, in radians for Sin, Cos and Tan.
	/// </summary>
	private float mfAngle = 0.0f;
    private float y = 0.0f;

    /// <summary>
    /// Added to mfAngle once per frame. At 0 the object sits still at the start point, and a
    /// negative value runs the path backwards.
    /// </summary>
    public float _fSpeed = 0.0f;
    /// <summary>
    /// The parameter begins at the negation of this value. For example, 5 starts the sweep at -5,
    /// so an x-axis sin path enters from x = -5.
    /// </summary>
    public float _StartPoint = 5.0f;

    /// <summary>
    /// Read on every frame, so changing the axis or the wave at run time switches the path
    /// immediately from the current parameter.
    /// </summary>
    public _Axis _axis = _Axis.x;
    public _WaveName _Wave = _WaveName.sin;
	

    // Use this for initialization
	void Start ()
    {
        // Sets only the start value. Update adds _fSpeed before placing the object, so the first
        // position shown is one step past -_StartPoint.
        mfAngle = - _StartPoint;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Advance first, then place. Every branch below reads the updated value.
        mfAngle += _fSpeed;

        // In this branch the parameter is the horizontal coordinate and z stays 0. Only the if
        // whose enum value matches assigns transform.position.
        if (_axis == _Axis.x)
        {
            if (_Wave == _WaveName.sin)
                transform.position = new Vector3(mfAngle, Mathf.Sin(mfAngle), 0.0f);
            // Absolute value of sine, kept in 0..1. For example, at -1.57 the sine is -1, which is
            // flipped to 1.
            if (_Wave == _WaveName.PositiveSine)
                transform.position = new Vector3(mfAngle, Mathf.Sin(mfAngle) >= 0 ? Mathf.Sin(mfAngle) : -Mathf.Sin(mfAngle), 0.0f);
            // Minus the absolute value of sine, kept in -1..0.
            if (_Wave == _WaveName.NegativeSin)
                transform.position = new Vector3(mfAngle, Mathf.Sin(mfAngle) >= 0 ? -Mathf.Sin(mfAngle) : Mathf.Sin(mfAngle), 0.0f);
            if (_Wave == _WaveName.cos)
                transform.position = new Vector3(mfAngle * 2.0f, Mathf.Cos(Mathf.Exp(mfAngle)), 0.0f);
            // Returns 1 - cos while cos >= 0 and -1 - cos otherwise. At cos = 0.01 that gives
            // 0.99, and at cos = -0.01 it gives -0.99, so the height jumps sign wherever the
            // cosine crosses zero.
            if (_Wave == _WaveName.PosCos)
                transform.position = new Vector3(mfAngle, Mathf.Cos(mfAngle) >= 0 ? 1 - Mathf.Cos(mfAngle) : -1 - Mathf.Cos(mfAngle), 0.0f);
            // Mirror of PosCos: the same jump happens in the opposite direction.
            if (_Wave == _WaveName.NegCos)
                transform.position = new Vector3(mfAngle, Mathf.Cos(mfAngle) >= 0 ? -1 - Mathf.Cos(mfAngle) : 1 - Mathf.Cos(mfAngle), 0.0f);
            // The two-argument Vector3 constructor sets z to 0. The ramps are straight lines with
            // slope +1 or -1.
            if (_Wave == _WaveName.IncRamp)
                transform.position = new Vector3(mfAngle, mfAngle);
            if (_Wave == _WaveName.DecRamp)
                transform.position = new Vector3(mfAngle, -mfAngle);
            // Grows quickly with the parameter. At 5 the height is e^5, about 148.
            if (_Wave == _WaveName.IncExp)
                transform.position = new Vector3(mfAngle, Mathf.Exp(mfAngle));
            if (_Wave == _WaveName.DecExp)
                transform.position = new Vector3(mfAngle, -Mathf.Exp(mfAngle));
            // The Rev variants negate x, so the object moves leftward as the parameter grows.
            if (_Wave == _WaveName.IncExpRev)
                transform.position = new Vector3(-mfAngle, Mathf.Exp(mfAngle));
            if (_Wave == _WaveName.DecExpRev)
                transform.position = new Vector3(-mfAngle, -Mathf.Exp(mfAngle));
            // f = a² + a - 4, clamped to [-5, 5], with x doubled. At a = -5, f is 16 and clamps to
            // 5. At a = 0, f is -4, and at a = 1 it is -2. The minimum is -4.25 at a = -0.5, so
            // the lower clamp never applies.
            if (_Wave == _WaveName.Parabola1)
                transform.position = new Vector3(mfAngle * 2.0f, (mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4));
            // Same clamped parabola as Parabola1, with the height negated. Parabola3 negates x
            // instead, and Parabola4 negates both.
            if (_Wave == _WaveName.Parabola2)
                transform.position = new Vector3(mfAngle * 2.0f, -((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4)));
            if (_Wave == _WaveName.Parabola3)
                transform.position = new Vector3(-mfAngle * 2.0f, (mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4));
            if (_Wave == _WaveName.Parabola4)
                transform.position = new Vector3(-mfAngle * 2.0f, -((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4)));
            if (_Wave == _WaveName.zigzag1)
                transform.position = new Vector3(mfAngle * 2.0f, 2 / mfAngle >= -3 ? -7 : 2 / mfAngle <= 3 ? 7 : 2 / mfAngle);
            if (_Wave == _WaveName.zigzag2)
                transform.position = new Vector3(mfAngle * 2.0f, -(2 / mfAngle >= -5 ? -5 : 2 / mfAngle <= 5 ? 5 : 2 / mfAngle));
            // Cube of the parameter clamped to ±5, with x scaled by 5. At a = 1.5 the height is
            // 3.375, and at a = 2 the cube is 8, which clamps to 5.
            if (_Wave == _WaveName.Custom1)
                transform.position = new Vector3(mfAngle * 5.0f, (mfAngle * mfAngle * mfAngle) >= 5 ? 5 : (mfAngle * mfAngle * mfAngle) <= -5 ? -5 : (mfAngle * mfAngle * mfAngle));
            if (_Wave == _WaveName.Custom2)
                transform.position = new Vector3(mfAngle * 5.0f, -((mfAngle * mfAngle * mfAngle) >= 5 ? 5 : (mfAngle * mfAngle * mfAngle) <= -5 ? -5 : (mfAngle * mfAngle * mfAngle)));
            if (_Wave == _WaveName.Custom3)
                transform.position = new Vector3(-mfAngle * 5.0f, (mfAngle * mfAngle * mfAngle) >= 5 ? 5 : (mfAngle * mfAngle * mfAngle) <= -5 ? -5 : (mfAngle * mfAngle * mfAngle));
            if (_Wave == _WaveName.Custom4)
                transform.position = new Vector3(-mfAngle * 5.0f, -((mfAngle * mfAngle * mfAngle) >= 5 ? 5 : (mfAngle * mfAngle * mfAngle) <= -5 ? -5 : (mfAngle * mfAngle * mfAngle)));
            // V shape with height 2|a|. For example, a = -1.5 gives 3. Triangle2 gives the
            // inverted V.
            if (_Wave == _WaveName.Triangle1)
                transform.position = new Vector3(mfAngle * 1.0f, mfAngle >= 0 ? mfAngle * 2.0f : -mfAngle * 2.0f);
            if (_Wave == _WaveName.Triangle2)
                transform.position = new Vector3(mfAngle * 1.0f, mfAngle >= 0 ? -mfAngle * 2.0f : mfAngle * 2.0f);
            // The tangent is clamped to ±2, so near its asymptotes at odd multiples of π/2 the
            // object holds at the limit instead of leaving the screen.
            if (_Wave == _WaveName.tan)
                transform.position = new Vector3(mfAngle * 1.0f, Mathf.Tan(mfAngle) >= 2 ? 2 : Mathf.Tan(mfAngle) <= -2 ? -2 : Mathf.Tan(mfAngle));
            if (_Wave == _WaveName.square)
                transform.position = new Vector3(mfAngle * 1.0f, 2 / Mathf.Sin(mfAngle) >= -2 ? -2 : 1 / Mathf.Sin(mfAngle) <= 2 ? 2 : 2 / Mathf.Sin(mfAngle));
            // Staircase ceil(|a|). For example, a = -2.3 gives 3 and a = 0.2 gives 1.
            if (_Wave == _WaveName.RampStep1)
                transform.position = new Vector3(mfAngle, Mathf.Ceil(mfAngle < 0 ? -mfAngle : mfAngle));
            // Returns ceil(-|a|). For example, a = 2.3 gives ceil(-2.3) = -2, and a = 0.2 gives 0.
            if (_Wave == _WaveName.RampStep2)
                transform.position = new Vector3(mfAngle, Mathf.Ceil(mfAngle < 0 ? mfAngle : -mfAngle));
        }

        // Same shapes turned on their side: the parameter drives y and the function sets x, with z
        // 0 wherever it is given.
        if (_axis == _Axis.y)
        {
            if (_Wave == _WaveName.sin)
                transform.position = new Vector3(mfAngle, Mathf.Sin(mfAngle < 0 ? -mfAngle : mfAngle), 0.0f);
            if (_Wave == _WaveName.sin)
                transform.position = new Vector3(Mathf.Sin(mfAngle), mfAngle, 0.0f);
            if (_Wave == _WaveName.PositiveSine)
                transform.position = new Vector3(Mathf.Sin(mfAngle) >= 0 ? Mathf.Sin(mfAngle) : -Mathf.Sin(mfAngle), mfAngle, 0.0f);
            if (_Wave == _WaveName.NegativeSin)
                transform.position = new Vector3(Mathf.Sin(mfAngle) >= 0 ? -Mathf.Sin(mfAngle) : Mathf.Sin(mfAngle), mfAngle, 0.0f);
            if (_Wave == _WaveName.cos)
                transform.position = new Vector3(Mathf.Cos(Mathf.Exp(mfAngle)), mfAngle, 0.0f);
            if (_Wave == _WaveName.PosCos)
                transform.position = new Vector3(Mathf.Cos(mfAngle) >= 0 ? 1 - Mathf.Cos(mfAngle) : -1 - Mathf.Cos(mfAngle), mfAngle, 0.0f);
            if (_Wave == _WaveName.NegCos)
                transform.position = new Vector3(Mathf.Cos(mfAngle) >= 0 ? -1 - Mathf.Cos(mfAngle) : 1 - Mathf.Cos(mfAngle), mfAngle, 0.0f);
            if (_Wave == _WaveName.IncRamp)
                transform.position = new Vector3(-mfAngle, mfAngle);
            if (_Wave == _WaveName.DecRamp)
                transform.position = new Vector3(-mfAngle, -mfAngle);
            if (_Wave == _WaveName.IncExp)
                transform.position = new Vector3(Mathf.Exp(mfAngle), mfAngle);
            // DecExp mirrors IncExp to negative x. The Rev variants below negate y, so the path
            // runs downward instead.
            if (_Wave == _WaveName.DecExp)
                transform.position = new Vector3(-Mathf.Exp(mfAngle), mfAngle);
            if (_Wave == _WaveName.IncExpRev)
                transform.position = new Vector3(Mathf.Exp(mfAngle), -mfAngle);
            if (_Wave == _WaveName.DecExpRev)
                transform.position = new Vector3(-Mathf.Exp(mfAngle), -mfAngle);
            // Same clamped parabola as the x branch, now used for x, while y takes the doubled
            // parameter.
            if (_Wave == _WaveName.Parabola1)
                transform.position = new Vector3((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4), mfAngle * 2.0f);
            if (_Wave == _WaveName.Parabola2)
                transform.position = new Vector3(-((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4)), mfAngle * 2.0f);
            if (_Wave == _WaveName.Parabola3)
                transform.position = new Vector3((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4), -mfAngle * 2.0f);
            if (_Wave == _WaveName.Parabola4)
                transform.position = new Vector3(-((mfAngle * mfAngle + mfAngle - 4) >= 5 ? 5 : (mfAngle * mfAngle + mfAngle - 4) <= -5 ? -5 : (mfAngle * mfAngle + mfAngle - 4)), -mfAngle * 2.0f);
            if (_Wave == _WaveName.zigzag1)
                transform.position = new Vector3(2 / mfAngle >= -3 ? -7 : 2 / mfAngle <= 3 ? 7 : 2 / mfAngle, mfAngle * 2.0f);
            if (_Wave == _WaveName.zigzag2)
                transform.position = new Vector3(-(2 / mfAngle >= -5 ? -5 : 2 / mfAngle <= 5 ? 5 : 2 / mfAngle), mfAngle * 2.0f);
            // In this branch the cube is clamped to ±7 rather than ±5. For example, a = 2 gives 8,
            // which clamps to 7.
            if (_Wave == _WaveName.Custom1)
                transform.position = new Vector3(mfAngle * mfAngle * mfAngle >= 7 ? 7 : mfAngle * mfAngle * mfAngle <= -7 ? -7 : mfAngle * mfAngle * mfAngle, mfAngle * 5.0f);
            if (_Wave == _WaveName.Custom2)
                transform.position = new Vector3(-(mfAngle * mfAngle * mfAngle >= 7 ? 7 : mfAngle * mfAngle * mfAngle <= -7 ? -7 : mfAngle * mfAngle * mfAngle), mfAngle * 5.0f);
            if (_Wave == _WaveName.Custom3)
                transform.position = new Vector3(mfAngle * mfAngle * mfAngle >= 7 ? 7 : mfAngle * mfAngle * mfAngle <= -7 ? -7 : mfAngle * mfAngle * mfAngle, -mfAngle * 5.0f);
            if (_Wave == _WaveName.Custom4)
                transform.position = new Vector3(-(mfAngle * mfAngle * mfAngle >= 7 ? 7 : mfAngle * mfAngle * mfAngle <= -7 ? -7 : mfAngle * mfAngle * mfAngle), -mfAngle * 5.0f);
            // Here the V is |a|, not doubled, so the width grows one unit per unit of height.
            if (_Wave == _WaveName.Triangle1)
                transform.position = new Vector3(mfAngle >= 0 ? mfAngle : -mfAngle, mfAngle * 1.0f);
            if (_Wave == _WaveName.Triangle2)
                transform.position = new Vector3(mfAngle >= 0 ? -mfAngle : mfAngle, mfAngle * 1.0f);
            // Tangent clamped to ±2, used as the horizontal offset while the object climbs.
            if (_Wave == _WaveName.tan)
                transform.position = new Vector3(Mathf.Tan(mfAngle) >= 2 ? 2 : Mathf.Tan(mfAngle) <= -2 ? -2 : Mathf.Tan(mfAngle), mfAngle * 1.0f);
            if (_Wave == _WaveName.square)
                transform.position = new Vector3(2 / Mathf.Sin(mfAngle) >= -2 ? -2 : 1 / Mathf.Sin(mfAngle) <= 2 ? 2 : 2 / Mathf.Sin(mfAngle), mfAngle * 1.0f);
            // Horizontal staircase: x = ceil(|a|) while y follows the parameter directly.
            if (_Wave == _WaveName.RampStep1)
                transform.position = new Vector3(Mathf.Ceil(mfAngle < 0 ? -mfAngle : mfAngle), mfAngle);
            if (_Wave == _WaveName.RampStep2)
                transform.position = new Vector3(Mathf.Ceil(mfAngle < 0 ? mfAngle : -mfAngle), mfAngle);
        }
	}
}
