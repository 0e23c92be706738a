/*
 * Drives a four-wheeled vehicle from the Vertical, Horizontal and Jump inputs. Each FixedUpdate
 * first runs Controle for drive torque, coasting brake and steering. HandBrake then runs and can
 * overwrite those torques and the rear friction. Last, the step moves and turns the visible wheel
 * meshes and sets the rear light, front friction and engine pitch. Start must run first, because
 * SetValues stores the friction stiffness that later calls restore. OnGUI draws a speedometer from
 * currentSpeed, the rounded value Controle computes each step.
 */
using System;
using UnityEngine;
[Serializable]
public class car : MonoBehaviour
{
	/// <summary>
	/// Local-space point written to the rigidbody's centre of mass in Start.
	/// </summary>
	public Vector3 centerOfMass;
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelRLTrans;
	public Transform wheelRRTrans;
	/// <summary>
	/// Rigidbody speed at which steering reaches its narrowest angle, highSpeedSteerAngel;
	/// lowSpeedSteerAngel applies at rest.
	/// </summary>
	public float lowestSteerAtSpeed;
	public float lowSpeedSteerAngel;
	public float highSpeedSteerAngel;
	/// <summary>
	/// Brake torque put on the rear wheels while no Vertical button is held, slowing a coasting
	/// car.
	/// </summary>
	public float decellarationSpeed;
	public float maxTorque;
	public float currentSpeed;
	public float topSpeed;
	public float maxReverseSpeed;
	public GameObject backLightObject;
	public Material idleLightMaterial;
	public Material brakeLightMaterial;
	public Material reverseLightMaterial;
	/// <summary>
	/// Set by HandBrake while Jump is held and read by Controle and BackLight. Controle runs before
	/// HandBrake in FixedUpdate, so it sees the value from the previous step.
	/// </summary>
	private bool braked;
	public float maxBrakeTorque;
	/// <summary>
	/// The my values are the rear-right wheel's stiffness saved by SetValues. The slip values are
	/// the lower stiffness used for handbrake and reverse sliding.
	/// </summary>
	private float mySidewayFriction;
	private float myForwardFriction;
	private float slipSidewayFriction;
	private float slipForwardFriction;
	public Texture2D speedOMeterDial;
	public Texture2D speedOMeterPointer;
	/// <summary>
	/// Ascending speed thresholds, one per gear, for EngineSound; it needs at least one entry,
	/// since it always reads gearRatio[gear].
	/// </summary>
	public int[] gearRatio;
	public car()
	{
		this.lowestSteerAtSpeed = 50f;
		this.lowSpeedSteerAngel = 10f;
		this.highSpeedSteerAngel = 1f;
		this.decellarationSpeed = 30f;
		this.maxTorque = 50f;
		this.topSpeed = 150f;
		this.maxReverseSpeed = 50f;
		this.maxBrakeTorque = 100f;
	}
	public virtual void Start()
	{
		rigidbody.centerOfMass = this.centerOfMass;
		this.SetValues();
	}
	public virtual void SetValues()
	{
		// Stiffness is read from wheelRR alone and later applied to all four wheels.
		this.myForwardFriction = this.wheelRR.forwardFriction.stiffness;
		this.mySidewayFriction = this.wheelRR.sidewaysFriction.stiffness;
		this.slipForwardFriction = 0.05f;
		this.slipSidewayFriction = 0.085f;
	}
	public virtual void FixedUpdate()
	{
		this.Controle();
		this.HandBrake();
		// rpm/60*360 gives degrees per second, which is then scaled by the step time; 60 rpm with
		// a 0.02 s step turns the mesh 7.2 degrees.
		this.wheelFLTrans.Rotate(this.wheelFL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelFRTrans.Rotate(this.wheelFR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelRLTrans.Rotate(this.wheelRL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelRRTrans.Rotate(this.wheelRR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		// Subtracting the mesh's own z angle keeps the yaw taken from the collider's steer angle
		// while the wheel spins.
		float frontLeftSteer = this.wheelFL.steerAngle - this.wheelFLTrans.localEulerAngles.z;
		Vector3 frontLeftAngles = this.wheelFLTrans.localEulerAngles;
		frontLeftAngles.y = frontLeftSteer;
		this.wheelFLTrans.localEulerAngles = frontLeftAngles;
		float frontRightSteer = this.wheelFR.steerAngle - this.wheelFRTrans.localEulerAngles.z;
		Vector3 frontRightAngles = this.wheelFRTrans.localEulerAngles;
		frontRightAngles.y = frontRightSteer;
		this.wheelFRTrans.localEulerAngles = frontRightAngles;
		this.BackLight();
		this.WheelPosition();
		this.ReverseSlip();
		this.EngineSound();
	}
	public virtual void Controle()
	{
		// Speed from the rear-left wheel's spin: radius 0.5 and 300 rpm give 6*0.5*300*60/1000 =
		// 54. It is negative when the wheel turns backwards.
		this.currentSpeed = 6 * this.wheelRL.radius * this.wheelRL.rpm * 60 / 1000;
		// Rounding to a whole number lets HandBrake and BackLight compare against 0 and 1 exactly.
		this.currentSpeed = Mathf.Round(this.currentSpeed);
		if (this.currentSpeed < this.topSpeed)
		{
			// Drive torque flows only below topSpeed, above -maxReverseSpeed and without the
			// handbrake; otherwise the rear wheels get none.
			if (this.currentSpeed > -this.maxReverseSpeed && !this.braked)
			{
				this.wheelRR.motorTorque = this.maxTorque * Input.GetAxis("Vertical");
				this.wheelRL.motorTorque = this.maxTorque * Input.GetAxis("Vertical");
			}
			else
			{
				this.wheelRR.motorTorque = 0f;
				this.wheelRL.motorTorque = 0f;
			}
		}
		else
		{
			this.wheelRR.motorTorque = 0f;
			this.wheelRL.motorTorque = 0f;
		}
		// Letting go of the throttle buttons applies decellarationSpeed as rear brake torque,
		// which HandBrake may still overwrite later in the step.
		if (!Input.GetButton("Vertical"))
		{
			this.wheelRR.brakeTorque = this.decellarationSpeed;
			this.wheelRL.brakeTorque = this.decellarationSpeed;
		}
		else
		{
			this.wheelRR.brakeTorque = 0f;
			this.wheelRL.brakeTorque = 0f;
		}
		// Mathf.Lerp clamps its factor to 0..1. With the default 50, a speed of 25 m/s gives 5.5
		// degrees, and 50 m/s or more stays at 1.
		float x = rigidbody.velocity.magnitude / this.lowestSteerAtSpeed;
		float steerAngle = Mathf.Lerp(this.lowSpeedSteerAngel, this.highSpeedSteerAngel, x);
		float axisRaw = Input.GetAxis("Horizontal");
		steerAngle *= axisRaw;
		this.wheelFL.steerAngle = steerAngle;
		this.wheelFR.steerAngle = steerAngle;
	}
	public virtual void BackLight()
	{
		// Shows the brake light when the throttle opposes the direction of travel, the reverse
		// light when moving and pressing backwards, and idle otherwise. While braked, HandBrake
		// sets the light instead.
		if (this.currentSpeed > 0 && Input.GetAxis("Vertical") < 0 && !this.braked)
		{
			this.backLightObject.renderer.material = this.brakeLightMaterial;
		}
		else if (this.currentSpeed < 0 && Input.GetAxis("Vertical") > 0 && !this.braked)
		{
			this.backLightObject.renderer.material = this.brakeLightMaterial;
		}
		else if (this.currentSpeed < 0 && Input.GetAxis("Vertical") < 0 && !this.braked)
		{
			this.backLightObject.renderer.material = this.reverseLightMaterial;
		}
		else if (!this.braked)
		{
			this.backLightObject.renderer.material = this.idleLightMaterial;
		}
	}
	public virtual void WheelPosition()
	{
		RaycastHit info;
		Vector3 wheelposition;
		// Casts down over radius plus suspension travel; a hit places the mesh one radius above
		// the ground point.
		if (Physics.Raycast(this.wheelFL.transform.position, -this.wheelFL.transform.up, out info, this.wheelFL.radius + this.wheelFL.suspensionDistance))
		{
			wheelposition = info.point + this.wheelFL.transform.up * this.wheelFL.radius;
		}
		else
		{
			// With no ground in reach, the mesh sits at full suspension extension.
			wheelposition = this.wheelFL.transform.position - this.wheelFL.transform.up * this.wheelFL.suspensionDistance;
		}
		this.wheelFLTrans.position = wheelposition;
		if (Physics.Raycast(this.wheelFR.transform.position, -this.wheelFR.transform.up, out info, this.wheelFR.radius + this.wheelFR.suspensionDistance))
		{
			wheelposition = info.point + this.wheelFR.transform.up * this.wheelFR.radius;
		}
		else
		{
			wheelposition = this.wheelFR.transform.position - this.wheelFR.transform.up * this.wheelFR.suspensionDistance;
		}
		this.wheelFRTrans.position = wheelposition;
		if (Physics.Raycast(this.wheelRL.transform.position, -this.wheelRL.transform.up, out info, this.wheelRL.radius + this.wheelRL.suspensionDistance))
		{
			wheelposition = info.point + this.wheelRL.transform.up * this.wheelRL.radius;
		}
		else
		{
			wheelposition = this.wheelRL.transform.position - this.wheelRL.transform.up * this.wheelRL.suspensionDistance;
		}
		this.wheelRLTrans.position = wheelposition;
		if (Physics.Raycast(this.wheelRR.transform.position, -this.wheelRR.transform.up, out info, this.wheelRR.radius + this.wheelRR.suspensionDistance))
		{
			wheelposition = info.point + this.wheelRR.transform.up * this.wheelRR.radius;
		}
		else
		{
			wheelposition = this.wheelRR.transform.position - this.wheelRR.transform.up * this.wheelRR.suspensionDistance;
		}
		this.wheelRRTrans.position = wheelposition;
	}
	public virtual void HandBrake()
	{
		// braked follows the Jump button on every step; nothing latches it.
		if (Input.GetButton("Jump"))
		{
			this.braked = true;
		}
		else
		{
			this.braked = false;
		}
		if (this.braked)
		{
			// Moving forward faster than 1: the front wheels brake, rear drive is cut and rear
			// friction drops to the slip values so the back end can slide.
			if (this.currentSpeed > 1)
			{
				this.wheelFR.brakeTorque = this.maxBrakeTorque;
				this.wheelFL.brakeTorque = this.maxBrakeTorque;
				this.wheelRR.motorTorque = 0f;
				this.wheelRL.motorTorque = 0f;
				this.SetRearSlip(this.slipForwardFriction, this.slipSidewayFriction);
			}
			else if (this.currentSpeed < 0)
			{
				// Reversing: the rear wheels brake and rear stiffness is set to 1.
				this.wheelRR.brakeTorque = this.maxBrakeTorque;
				this.wheelRL.brakeTorque = this.maxBrakeTorque;
				this.wheelRR.motorTorque = 0f;
				this.wheelRL.motorTorque = 0f;
				this.SetRearSlip(1f, 1f);
			}
			else
			{
				// A rounded speed of 0 or exactly 1 lands here and only resets rear stiffness to
				// 1.
				this.SetRearSlip(1f, 1f);
			}
			// Rounded speed passes this only at 0, which shows the idle material; any motion shows
			// the brake light.
			if (this.currentSpeed < 1 && this.currentSpeed > -1)
			{
				this.backLightObject.renderer.material = this.idleLightMaterial;
			}
			else
			{
				this.backLightObject.renderer.material = this.brakeLightMaterial;
			}
		}
		else
		{
			// Front brake torque is set only here and in the forward-braking branch, so releasing
			// Jump is what clears it.
			this.wheelFR.brakeTorque = 0f;
			this.wheelFL.brakeTorque = 0f;
			this.SetRearSlip(this.myForwardFriction, this.mySidewayFriction);
		}
	}
	public virtual void ReverseSlip()
	{
		// Reversing softens front-wheel friction to the slip values; otherwise the saved stiffness
		// returns.
		if (this.currentSpeed < 0)
		{
			this.SetFrontSlip(this.slipForwardFriction, this.slipSidewayFriction);
		}
		else
		{
			this.SetFrontSlip(this.myForwardFriction, this.mySidewayFriction);
		}
	}
	public virtual void SetRearSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		// WheelFrictionCurve is a struct, so each curve is copied, changed and assigned back;
		// changing the copy alone would have no effect.
		WheelFrictionCurve rightForward = this.wheelRR.forwardFriction;
		rightForward.stiffness = currentForwardFriction;
		this.wheelRR.forwardFriction = rightForward;
		WheelFrictionCurve leftForward = this.wheelRL.forwardFriction;
		leftForward.stiffness = currentForwardFriction;
		this.wheelRL.forwardFriction = leftForward;
		WheelFrictionCurve rightSideways = this.wheelRR.sidewaysFriction;
		rightSideways.stiffness = currentSidewayFriction;
		this.wheelRR.sidewaysFriction = rightSideways;
		WheelFrictionCurve leftSideways = this.wheelRL.sidewaysFriction;
		leftSideways.stiffness = currentSidewayFriction;
		this.wheelRL.sidewaysFriction = leftSideways;
	}
	public virtual void SetFrontSlip(float currentForwardFriction, float currentSidewayFriction)
	{
		WheelFrictionCurve rightForward = this.wheelFR.forwardFriction;
		rightForward.stiffness = currentForwardFriction;
		this.wheelFR.forwardFriction = rightForward;
		WheelFrictionCurve leftForward = this.wheelFL.forwardFriction;
		leftForward.stiffness = currentForwardFriction;
		this.wheelFL.forwardFriction = leftForward;
		WheelFrictionCurve rightSideways = this.wheelFR.sidewaysFriction;
		rightSideways.stiffness = currentSidewayFriction;
		this.wheelFR.sidewaysFriction = rightSideways;
		WheelFrictionCurve leftSideways = this.wheelFL.sidewaysFriction;
		leftSideways.stiffness = currentSidewayFriction;
		this.wheelFL.sidewaysFriction = leftSideways;
	}
	public virtual void EngineSound()
	{
		int gear = 0;
		// Finds the first threshold above currentSpeed and stops at the last index. With
		// {20,50,90}, a speed of 35 gives gear 1 and 100 gives gear 2.
		while (gear < this.gearRatio.Length - 1)
		{
			if (this.gearRatio[gear] > this.currentSpeed)
			{
				break;
			}
			else
			{
				gear++;
			}
		}
		float gearMinValue = 0;
		float gearMaxValue = 0;
		if (gear == 0)
		{
			gearMinValue = 0f;
		}
		else
		{
			gearMinValue = this.gearRatio[gear - 1];
		}
		gearMaxValue = this.gearRatio[gear];
		// Pitch climbs from 1 across each gear: 35 between 20 and 50 gives 1.5, and 100 in gear 2
		// (50..90) gives 2.25. Reverse speed in gear 0 gives less than 1. Adjacent thresholds must
		// differ, or the divisor is zero.
		audio.pitch = (this.currentSpeed - gearMinValue) / (gearMaxValue - gearMinValue) + 1;
	}
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width - 300f, Screen.height - 150f, 300f, 150f), this.speedOMeterDial);
		// Lerp clamps the factor, so the pointer spans 0 to 180 degrees: 75 of 150 points it at
		// 90, and any speed at or past topSpeed pins it at 180.
		float t = this.currentSpeed / this.topSpeed;
		float pointerAngle;
		if (this.currentSpeed >= 0)
		{
			pointerAngle = Mathf.Lerp(0f, 180f, t);
		}
		else
		{
			// Negating the factor makes reverse speed sweep the pointer the same way as forward
			// speed.
			pointerAngle = Mathf.Lerp(0f, 180f, -t);
		}
		// Rotates the GUI matrix about the dial's bottom centre, so only draws made after this
		// call, here the pointer, are turned.
		GUIUtility.RotateAroundPivot(pointerAngle, new Vector2(Screen.width - 150f, Screen.height));
		GUI.DrawTexture(new Rect(Screen.width - 300f, Screen.height - 150f, 300f, 300f), this.speedOMeterPointer);
	}
}
