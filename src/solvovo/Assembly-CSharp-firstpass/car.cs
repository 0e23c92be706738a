using System;
using UnityEngine;
[Serializable]
public class car : MonoBehaviour
{
	public Vector3 centerOfMass;
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelRL;
	public WheelCollider wheelRR;
	public Transform wheelFLTrans;
	public Transform wheelFRTrans;
	public Transform wheelRLTrans;
	public Transform wheelRRTrans;
	public float lowestSteerAtSpeed;
	public float lowSpeedSteerAngel;
	public float highSpeedSteerAngel;
	public float decellarationSpeed;
	public float maxTorque;
	public float currentSpeed;
	public float topSpeed;
	public float maxReverseSpeed;
	public GameObject backLightObject;
	public Material idleLightMaterial;
	public Material brakeLightMaterial;
	public Material reverseLightMaterial;
	private bool braked;
	public float maxBrakeTorque;
	private float mySidewayFriction;
	private float myForwardFriction;
	private float slipSidewayFriction;
	private float slipForwardFriction;
	public Texture2D speedOMeterDial;
	public Texture2D speedOMeterPointer;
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
		((Rigidbody) base.rigidbody).centerOfMass = this.centerOfMass;
		this.SetValues();
		return;
	}
	public virtual void SetValues()
	{
		this.myForwardFriction = ((WheelCollider) this.wheelRR).forwardFriction.stiffness;
		this.mySidewayFriction = ((WheelCollider) this.wheelRR).sidewaysFriction.stiffness;
		this.slipForwardFriction = 0.05f;
		this.slipSidewayFriction = 0.085f;
		return;
	}
	public virtual void FixedUpdate()
	{
		this.Controle();
		this.HandBrake();
		this.wheelFLTrans.Rotate(this.wheelFL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelFRTrans.Rotate(this.wheelFR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelRLTrans.Rotate(this.wheelRL.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
		this.wheelRRTrans.Rotate(this.wheelRR.rpm / 60 * 360 * Time.deltaTime, 0f, 0f);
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
		float axisRaw;
		this.currentSpeed = (float)((float)(6 * ((WheelCollider) this.wheelRL).radius * ((WheelCollider) this.wheelRL).rpm * 60 / 1000));
		this.currentSpeed = Mathf.Round((float)this.currentSpeed);
		if (!(this.currentSpeed >= this.topSpeed))
		{
			if (!((double)this.currentSpeed <= (double)-this.maxReverseSpeed) && !this.braked)
			{
				((WheelCollider) this.wheelRR).motorTorque = (float)((float)((double)this.maxTorque * (double)Input.GetAxis("Vertical")));
				((WheelCollider) this.wheelRL).motorTorque = (float)((float)((double)this.maxTorque * (double)Input.GetAxis("Vertical")));
			}
			else
			{
				((WheelCollider) this.wheelRR).motorTorque = (float)0f;
				((WheelCollider) this.wheelRL).motorTorque = (float)0f;
			}
		}
		else
		{
			((WheelCollider) this.wheelRR).motorTorque = (float)0f;
			((WheelCollider) this.wheelRL).motorTorque = (float)0f;
		}
		if (!Input.GetButton("Vertical"))
		{
			((WheelCollider) this.wheelRR).brakeTorque = (float)this.decellarationSpeed;
			((WheelCollider) this.wheelRL).brakeTorque = (float)this.decellarationSpeed;
		}
		else
		{
			((WheelCollider) this.wheelRR).brakeTorque = (float)0f;
			((WheelCollider) this.wheelRL).brakeTorque = (float)0f;
		}
		float x = (float)((float)((double)((Rigidbody) base.rigidbody).velocity.magnitude / (double)this.lowestSteerAtSpeed));
		float steerAngle = (float)Mathf.Lerp((float)this.lowSpeedSteerAngel, (float)this.highSpeedSteerAngel, (float)x);
		axisRaw = (float)Input.GetAxis("Horizontal");
		steerAngle *= (float)axisRaw;
		((WheelCollider) this.wheelFL).steerAngle = (float)steerAngle;
		((WheelCollider) this.wheelFR).steerAngle = (float)steerAngle;
		return;
	}
	public virtual void BackLight()
	{
		if (!(this.currentSpeed <= 0) && !(Input.GetAxis("Vertical") >= 0) && !this.braked)
		{
			this.backLightObject.renderer.material = this.brakeLightMaterial;
		}
		else if (!(this.currentSpeed >= 0) && !(Input.GetAxis("Vertical") <= 0) && !this.braked)
		{
			this.backLightObject.renderer.material = this.brakeLightMaterial;
		}
		else if (!(this.currentSpeed >= 0) && !(Input.GetAxis("Vertical") >= 0) && !this.braked)
		{
			this.backLightObject.renderer.material = this.reverseLightMaterial;
		}
		else if (!this.braked)
		{
			this.backLightObject.renderer.material = this.idleLightMaterial;
		}
		return;
	}
	public virtual void WheelPosition()
	{
		RaycastHit info;
		info = default(RaycastHit);
		Vector3 vector3;
		vector3 = default(Vector3);
		if (UnityEngine.Physics.Raycast((Vector3)((Transform) this.wheelFL.transform).position, (Vector3)(-((Transform) this.wheelFL.transform).up), out info, (float)((float)((float)this.wheelFL.radius + this.wheelFL.suspensionDistance))))
		{
			vector3 = info.point + (Vector3)((Transform) this.wheelFL.transform).up * (float)this.wheelFL.radius;
		}
		else
		{
			vector3 = (Vector3)((Transform) this.wheelFL.transform).position - (Vector3)((Transform) this.wheelFL.transform).up * (float)this.wheelFL.suspensionDistance;
		}
		((Transform) this.wheelFLTrans).position = (Vector3)vector3;
		if (UnityEngine.Physics.Raycast((Vector3)((Transform) this.wheelFR.transform).position, (Vector3)(-((Transform) this.wheelFR.transform).up), out info, (float)((float)((float)this.wheelFR.radius + this.wheelFR.suspensionDistance))))
		{
			vector3 = info.point + (Vector3)((Transform) this.wheelFR.transform).up * (float)this.wheelFR.radius;
		}
		else
		{
			vector3 = (Vector3)((Transform) this.wheelFR.transform).position - (Vector3)((Transform) this.wheelFR.transform).up * (float)this.wheelFR.suspensionDistance;
		}
		((Transform) this.wheelFRTrans).position = (Vector3)vector3;
		if (UnityEngine.Physics.Raycast((Vector3)((Transform) this.wheelRL.transform).position, (Vector3)(-((Transform) this.wheelRL.transform).up), out info, (float)((float)((float)this.wheelRL.radius + this.wheelRL.suspensionDistance))))
		{
			vector3 = info.point + (Vector3)((Transform) this.wheelRL.transform).up * (float)this.wheelRL.radius;
		}
		else
		{
			vector3 = (Vector3)((Transform) this.wheelRL.transform).position - (Vector3)((Transform) this.wheelRL.transform).up * (float)this.wheelRL.suspensionDistance;
		}
		((Transform) this.wheelRLTrans).position = (Vector3)vector3;
		if (UnityEngine.Physics.Raycast((Vector3)((Transform) this.wheelRR.transform).position, (Vector3)(-((Transform) this.wheelRR.transform).up), out info, (float)((float)((float)this.wheelRR.radius + this.wheelRR.suspensionDistance))))
		{
			vector3 = info.point + (Vector3)((Transform) this.wheelRR.transform).up * (float)this.wheelRR.radius;
		}
		else
		{
			vector3 = (Vector3)((Transform) this.wheelRR.transform).position - (Vector3)((Transform) this.wheelRR.transform).up * (float)this.wheelRR.suspensionDistance;
		}
		((Transform) this.wheelRRTrans).position = (Vector3)vector3;
		return;
	}
	public virtual void HandBrake()
	{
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
			if (!(this.currentSpeed <= 1))
			{
				this.wheelFR.brakeTorque = this.maxBrakeTorque;
				this.wheelFL.brakeTorque = this.maxBrakeTorque;
				this.wheelRR.motorTorque = 0f;
				this.wheelRL.motorTorque = 0f;
				this.SetRearSlip(this.slipForwardFriction, this.slipSidewayFriction);
			}
			else if (!(this.currentSpeed >= 0))
			{
				this.wheelRR.brakeTorque = this.maxBrakeTorque;
				this.wheelRL.brakeTorque = this.maxBrakeTorque;
				this.wheelRR.motorTorque = 0f;
				this.wheelRL.motorTorque = 0f;
				this.SetRearSlip(1f, 1f);
			}
			else
			{
				this.SetRearSlip(1f, 1f);
			}
			if (!(this.currentSpeed >= 1) && !(this.currentSpeed <= -1))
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
			this.wheelFR.brakeTorque = 0f;
			this.wheelFL.brakeTorque = 0f;
			this.SetRearSlip(this.myForwardFriction, this.mySidewayFriction);
		}
		return;
	}
	public virtual void ReverseSlip()
	{
		if (!(this.currentSpeed >= 0))
		{
			this.SetFrontSlip(this.slipForwardFriction, this.slipSidewayFriction);
		}
		else
		{
			this.SetFrontSlip(this.myForwardFriction, this.mySidewayFriction);
		}
		return;
	}
	public virtual void SetRearSlip(float currentForwardFriction, float currentSidewayFriction)
	{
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
		return;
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
		return;
	}
	public virtual void EngineSound()
	{
		int num = 0;
		while (num < this.gearRatio.Length - 1)
		{
			if (!(this.gearRatio[num] <= this.currentSpeed))
			{
				break;
			}
			else
			{
				num++;
			}
		}
		float num2 = 0;
		float num3 = 0;
		if (num == 0)
		{
			num2 = 0f;
		}
		else
		{
			num2 = (float)this.gearRatio[num - 1];
		}
		num3 = (float)this.gearRatio[num];
		float num5 = (float)((float)(((float)this.currentSpeed - num2) / (num3 - num2) + 1));
		((AudioSource) base.audio).pitch = (float)num5;
		return;
	}
	public virtual void OnGUI()
	{
		float num2;
		GUI.DrawTexture((Rect)new Rect((float)((float)((double)Screen.width - 300.0)), (float)((float)((double)Screen.height - 150.0)), (float)300f, (float)150f), (Texture)this.speedOMeterDial);
		float t = (float)((float)this.currentSpeed / (float)this.topSpeed);
		num2 = (float)default(float);
		if (!(this.currentSpeed < 0))
		{
			num2 = (float)Mathf.Lerp((float)0f, (float)180f, (float)t);
		}
		else
		{
			num2 = (float)Mathf.Lerp((float)0f, (float)180f, (float)((float)(-t)));
		}
		GUIUtility.RotateAroundPivot((float)num2, (Vector2)new Vector2((float)((float)((double)Screen.width - 150.0)), (float)((float)Screen.height)));
		GUI.DrawTexture((Rect)new Rect((float)((float)((double)Screen.width - 300.0)), (float)((float)((double)Screen.height - 150.0)), (float)300f, (float)300f), (Texture)this.speedOMeterPointer);
		return;
	}
}
