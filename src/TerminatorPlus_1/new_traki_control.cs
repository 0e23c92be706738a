/*
 * Drives a player vehicle built on four WheelColliders. Each physics step FixedUpdate runs
 * Controle for torque and steering, HandBrake and ReverseSlip for brakes and tire grip, and then
 * syncs the visible wheel meshes. After that it handles checkpoint reset, camera cycling, the
 * damaged texture, death and one-shot power-up flags. Health is loaded from and saved to
 * PlayerPrefs under "hp", and the collision and trigger callbacks only change health or top speed.
 * The death sequence runs later in FixedUpdate, once health is below 1. Start must run before the
 * first FixedUpdate: it finds the controls, camera and HUD by tag and captures the baseline tire
 * stiffness that the slip methods restore.
 */
using System;
using UnityEngine;

[Serializable]
public class new_traki_control : MonoBehaviour
{
    public Joystick camchange;
    public Joystick gaz;
    public Joystick fek;
    public Joystick irany;
    public Joystick replacebuttonjoy;
    public GameObject replacebutton;
    public GameObject Motorvoice;
    public GameObject Kipufogo;
    /// <summary>
    /// Index into both textureoriginal and textureroncs, so the two arrays must be at least as long
    /// as the largest stored "choosedcolor" value plus one.
    /// </summary>
    public int choosedcolor;
    public Texture[] textureoriginal;
    public Texture[] textureroncs;
    /// <summary>
    /// True while the textureroncs skin is shown; it keeps the texture from being reassigned every
    /// step.
    /// </summary>
    public bool roncs;
    /// <summary>
    /// Gates every call to playRandomSfx; Awake sets it from the "sfx" preference.
    /// </summary>
    public bool hangos = true;
    public Transform target;
    public Transform lastcheckpoint;
    public Transform crashingparticles;
    public GameObject kmphgui;
    public GameObject visszafelirat;
    public GameObject healthguihoz;
    public int health = 100;
    public int maxhealth;
    public Transform firedead;
    public bool dead;
    /// <summary>
    /// Throttle factor ramped by the on-screen pedals and multiplied into maxTorque. It climbs
    /// toward 1 and falls toward -0.5, so reverse gets at most half torque.
    /// </summary>
    public float elore;
    public bool forward = true;
    public bool backward;
    public float kormanyerzekenyseg = 1.3f;
    public float gyorsulas = 0.1f;
    public GameObject kamera1;
    public bool tiltcontrol = true;
    public int tiltPositiveYAxis = 1;
    public int tiltNegativeYAxis = 1;
    public float tiltXAxisMinimum = 0.1f;
    public bool compensateSensors = true;
    public bool brakeison;
    /// <summary>
    /// Seconds since the last camera switch; a switch is allowed only once this exceeds 1.
    /// </summary>
    public float camtimer;
    /// <summary>
    /// Exactly one of cam1 to cam4 is meant to be true; it marks the current step of the camera
    /// cycle.
    /// </summary>
    public bool cam1;
    public bool cam2 = true;
    public bool cam3;
    public bool cam4;
    public bool shielded;
    public Transform pajzs;
    public Transform pajzsomhelye;
    public Transform electricity;
    public Transform trident;
    public Transform turbo;
    public Transform turbohova;
    public Transform kaputtkerek;
    public Mesh ures;
    public AudioClip[] mySfx;
    private Transform thisTransform;
    public Transform centerforcam;
    /// <summary>
    /// Applied to the rigidbody in Start and again after each power-up object is parented to the
    /// car.
    /// </summary>
    public Vector3 centerOfMass = new Vector3(0f, 0.35f, 0f);
    public WheelCollider wheelFL;
    public WheelCollider wheelFR;
    public WheelCollider wheelRL;
    public WheelCollider wheelRR;
    public Transform wheelFLTrans;
    public Transform wheelFRTrans;
    public Transform wheelRLTrans;
    public Transform wheelRRTrans;
    /// <summary>
    /// Rigidbody speed at which steering reaches highSpeedSteerAngel; below it the angle is blended
    /// from lowSpeedSteerAngel.
    /// </summary>
    public float lowestSteerAtSpeed = 20f;
    public float lowSpeedSteerAngel = 30f;
    public float highSpeedSteerAngel = 10f;
    public float decellarationSpeed = 30f;
    public float maxTorque = 20f;
    /// <summary>
    /// Baseline copies taken in Awake, so water and power-up changes to maxTorque and topSpeed can
    /// be undone.
    /// </summary>
    public float maxTorquetemp = 20f;
    public float currentSpeed;
    public float topSpeed = 65f;
    public float topSpeedtemp = 65f;
    public float topSpeedinwater = 35f;
    public float maxReverseSpeed = 40f;
    private bool braked;
    public float maxBrakeTorque = 100f;
    /// <summary>
    /// Baseline stiffness read from wheelRR in SetValues; the slip fields hold the low-grip values
    /// used when braking or reversing.
    /// </summary>
    private float mySidewayFriction;
    private float myForwardFriction;
    private float slipSidewayFriction;
    private float slipForwardFriction;
    public bool vegzett;
    /// <summary>
    /// One-shot requests: each flag set true is acted on in the next FixedUpdate and then cleared.
    /// </summary>
    public bool poweruptrident;
    public bool powerupspeed;
    public bool powerupshield;
    public bool poweruprocket;
    public bool poweruprepair;
    public bool powerupmine;
    public bool powerupthunder;
    public bool resetpowerups;
    private bool pause;
    public virtual void Awake()
    {
        // Health persists between scenes through PlayerPrefs. A stored value below 1, including a
        // missing key that reads 0, becomes 20 so the car never starts already dead.
        health = PlayerPrefs.GetInt("hp");
        choosedcolor = PlayerPrefs.GetInt("choosedcolor");
        renderer.material.mainTexture = textureoriginal[choosedcolor];
        if (health < 1)
        {
            health = 20;
        }
        // At health exactly 50 neither skin rule here or in FixedUpdate fires, so the current
        // texture stays.
        if (health < 50 && !roncs && Application.loadedLevelName != "selectingscreen")
        {
            renderer.material.mainTexture = textureroncs[choosedcolor];
            roncs = true;
        }
        kormanyerzekenyseg = 1.3f;
        // GetInt returns an int, so a stored 1 or more turns sound on, 0 or less turns it off, and
        // no value leaves it unchanged.
        if (PlayerPrefs.GetInt("sfx") > 0.5f)
        {
            hangos = true;
        }
        if (PlayerPrefs.GetInt("sfx") < 0.5f)
        {
            hangos = false;
        }
        topSpeedtemp = topSpeed;
        maxTorquetemp = maxTorque;
    }

    public virtual void Start()
    {
        maxhealth = 100;
        thisTransform = (Transform)GetComponent(typeof(Transform));
        gaz = (Joystick)GameObject.FindWithTag("gazbutton").GetComponent(typeof(Joystick));
        fek = (Joystick)GameObject.FindWithTag("fekbutton").GetComponent(typeof(Joystick));
        // "controlset" 0 uses the on-screen steering joystick and 1 uses device tilt; any other
        // value keeps the inspector value of tiltcontrol, and irany is then not looked up here.
        if (PlayerPrefs.GetInt("controlset") == 0)
        {
            tiltcontrol = false;
            irany = (Joystick)GameObject.FindWithTag("iranybutton").GetComponent(typeof(Joystick));
        }
        if (PlayerPrefs.GetInt("controlset") == 1)
        {
            tiltcontrol = true;
        }
        // "music" 0 plays the motor at full volume and 1 at 0.3; other values keep the inspector
        // volumes.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            Motorvoice.audio.volume = 1f;
            audio.volume = 0.5f;
        }
        if (PlayerPrefs.GetInt("music") == 1)
        {
            Motorvoice.audio.volume = 0.3f;
            audio.volume = 0.5f;
        }
        Motorvoice.audio.Play();
        camchange = (Joystick)GameObject.FindWithTag("cambutton").GetComponent(typeof(Joystick));
        if (GameObject.FindWithTag("health"))
        {
            healthguihoz = GameObject.FindWithTag("health");
        }
        visszafelirat = GameObject.FindWithTag("menjvissza");
        kamera1 = GameObject.FindWithTag("MainCamera");
        kmphgui = GameObject.FindWithTag("kmphgui");
        replacebutton = GameObject.FindWithTag("replacebutton");
        // replacebutton is found by tag and used without a check, so the scene must contain an
        // object with that tag.
        replacebuttonjoy = (Joystick)replacebutton.GetComponent(typeof(Joystick));
        rigidbody.centerOfMass = centerOfMass;
        // Must run after the wheel colliders are set up; until it runs the baseline stiffness
        // fields are 0 and HandBrake or ReverseSlip would apply zero grip.
        SetValues();
    }

    public virtual void SetValues()
    {
        // All four wheels share the right rear wheel's stiffness as their baseline.
        myForwardFriction = wheelRR.forwardFriction.stiffness;
        mySidewayFriction = wheelRR.sidewaysFriction.stiffness;
        slipForwardFriction = 0.05f;
        slipSidewayFriction = 0.085f;
    }

    public virtual void FixedUpdate()
    {
        // In FixedUpdate Unity's Time.deltaTime is the fixed step, so every per-step amount in
        // this class scales with the physics rate.
        camtimer += Time.deltaTime;
        ((healthgui)healthguihoz.GetComponent(typeof(healthgui))).healthszazalek = health;
        // Controle runs first, so currentSpeed is fresh before HandBrake and ReverseSlip compare
        // it.
        Controle();
        HandBrake();
        // rpm / 60 gives revolutions per second and * 360 gives degrees per second. For example,
        // 300 rpm is 1800 degrees per second, or 36 degrees in a 0.02 s step.
        wheelFLTrans.Rotate((wheelFL.rpm / 60f) * 360f * Time.deltaTime, 0f, 0f);
        wheelFRTrans.Rotate((wheelFR.rpm / 60f) * 360f * Time.deltaTime, 0f, 0f);
        wheelRLTrans.Rotate((wheelRL.rpm / 60f) * 360f * Time.deltaTime, 0f, 0f);
        wheelRRTrans.Rotate((wheelRR.rpm / 60f) * 360f * Time.deltaTime, 0f, 0f);
        // The y angle copies the collider's steer angle minus the current z angle, so the front
        // meshes turn with the steering.
        wheelFLTrans.localEulerAngles = new Vector3(wheelFLTrans.localEulerAngles.x, wheelFL.steerAngle - wheelFLTrans.localEulerAngles.z, wheelFLTrans.localEulerAngles.z);
        wheelFRTrans.localEulerAngles = new Vector3(wheelFRTrans.localEulerAngles.x, wheelFR.steerAngle - wheelFRTrans.localEulerAngles.z, wheelFRTrans.localEulerAngles.z);
        WheelPosition();
        ReverseSlip();
        // The keyboard key is read as held, so holding R repeats the reset every step. The tap
        // count is cleared only when the button object is active.
        if (replacebuttonjoy.tapCount >= 1 || Input.GetKey("r"))
        {
            if (replacebutton.active)
            {
                // No reset happens while target is the same transform as lastcheckpoint.
                if (target == lastcheckpoint)
                {
                }
                else
                {
                    currentSpeed = 0;
                    thisTransform.transform.rotation = lastcheckpoint.transform.rotation;
                    // The offset is in world axes: 1 unit up and 2 along world z, whatever way the
                    // checkpoint faces.
                    thisTransform.transform.position = lastcheckpoint.transform.position + new Vector3(0f, 1f, 2f);
                }
                replacebuttonjoy.tapCount = 0;
            }
        }
        // The four branches run in order in the same step. Each one sets camtimer to 0, so the
        // branches after it fail their camtimer > 1 check and one press moves the cycle exactly
        // one step (1 to 2 to 3 to 4 to 1). The chosen mode is saved under "cameramode".
        if (camchange.tapCount >= 1 || Input.GetKey("c"))
        {
            if (cam1 && camtimer > 1)
            {
                cam1 = false;
                cam2 = true;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).distance = 7;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).height = 2f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).heightDamping = 2f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).rotationDamping = 2f;
                camtimer = 0;
                PlayerPrefs.SetInt("cameramode", 2);
            }
            if (cam2 && camtimer > 1)
            {
                cam2 = false;
                cam3 = true;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).distance = 8;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).height = 2;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).heightDamping = 2f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).rotationDamping = 2f;
                camtimer = 0;
                PlayerPrefs.SetInt("cameramode", 3);
            }
            if (cam3 && camtimer > 1)
            {
                cam3 = false;
                cam4 = true;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).distance = 9;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).height = 3;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).heightDamping = 3f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).rotationDamping = 6f;
                camtimer = 0;
                PlayerPrefs.SetInt("cameramode", 4);
            }
            if (cam4 && camtimer > 1)
            {
                cam1 = true;
                cam4 = false;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).distance = 10;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).height = 4f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).heightDamping = 3f;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).rotationDamping = 1f;
                camtimer = 0;
                PlayerPrefs.SetInt("cameramode", 1);
            }
        }
        ((Camera)kamera1.GetComponent(typeof(Camera))).fieldOfView = 70f;
        if (health > 50 && roncs)
        {
            renderer.material.mainTexture = textureoriginal[choosedcolor];
            roncs = false;
        }
        if (health < 50 && !roncs)
        {
            renderer.material.mainTexture = textureroncs[choosedcolor];
            roncs = true;
        }
        if (health < 25)
        {
        }
        Transform aggyuj = null;
        // dead makes this block run only once. The death counter, the fire effect and the camera
        // parenting are therefore not repeated.
        if (health < 1 && !dead)
        {
            // The two sign branches are exclusive because the first does not change currentSpeed.
            // Forward death hides the front left wheel mesh and reverse death hides the front
            // right one; each spawns kaputtkerek at a fixed offset.
            if (currentSpeed >= 0)
            {
                topSpeed = 0;
                dead = true;
                Transform kaputt1 = (Transform)Instantiate(kaputtkerek, transform.position + new Vector3(1.5f, 1.5f, 3f), Quaternion.identity);
                ((MeshFilter)wheelFLTrans.GetComponent(typeof(MeshFilter))).mesh = ures;
                aggyuj = (Transform)Instantiate(firedead, transform.position, Quaternion.identity);
                aggyuj.parent = transform;
                aggyuj.transform.localPosition = aggyuj.transform.localPosition + new Vector3(0f, 1f, 0f);
                // The camera is detached from SmoothFollow and parented to a spawned object 2
                // units above the car, so it stays fixed relative to the wreck.
                Transform gyujto = (Transform)Instantiate(centerforcam, transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
                gyujto.parent = transform;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).enabled = false;
                ((Transform)kamera1.GetComponent(typeof(Transform))).parent = gyujto;
            }
            if (currentSpeed < 0)
            {
                currentSpeed = 0;
                dead = true;
                Transform kaputt2 = (Transform)Instantiate(kaputtkerek, transform.position + new Vector3(1.5f, 1.5f, 3f), Quaternion.identity);
                ((MeshFilter)wheelFRTrans.GetComponent(typeof(MeshFilter))).mesh = ures;
                Transform aggyuj2 = (Transform)Instantiate(firedead, transform.position, Quaternion.identity);
                aggyuj2.parent = transform;
                aggyuj2.transform.localPosition = aggyuj2.transform.localPosition + new Vector3(0f, 1f, 0f);
                Transform gyujto2 = (Transform)Instantiate(centerforcam, transform.position + new Vector3(0f, 2f, 0f), Quaternion.identity);
                gyujto2.parent = transform;
                ((SmoothFollow)kamera1.GetComponent(typeof(SmoothFollow))).enabled = false;
                ((Transform)kamera1.GetComponent(typeof(Transform))).parent = gyujto2;
            }
            if (dead)
            {
                if (currentSpeed >= 0)
                {
                    topSpeed = 0;
                    // With topSpeed and maxReverseSpeed both 0, Controle's window needs
                    // currentSpeed below 0 and above 0 at once, so motor torque stays 0 from then
                    // on.
                    maxReverseSpeed = 0;
                }
                if (currentSpeed < 0)
                {
                    topSpeed = 0;
                    maxReverseSpeed = 0;
                }
                health = 0;
                PlayerPrefs.SetInt("deadxtimes", PlayerPrefs.GetInt("deadxtimes") + 1);
                // Gameended is started only if an object named "pausebutton" exists and pause is
                // not yet set.
                if (GameObject.Find("pausebutton") && !pause)
                {
                    StartCoroutine(Gameended());
                }
            }
        }
        if (health > 10 && aggyuj)
        {
            Destroy(aggyuj);
        }
        // Each pass adds 15 to topSpeed, so repeated speed power-ups stack until resetpowerups
        // restores topSpeedtemp.
        if (powerupspeed)
        {
            turbohova = GameObject.FindWithTag("playerturbo").transform;
            Transform turbo1 = (Transform)Instantiate(turbo, turbohova.position, turbohova.rotation);
            turbo1.transform.localScale = turbohova.transform.localScale;
            turbo1.parent = transform;
            // The spawned objects get fixed names ("playerturbo", "playerpajzs", "playervilla")
            // because resetpowerups finds and destroys them by name.
            turbo1.name = "playerturbo";
            print("0");
            rigidbody.centerOfMass = centerOfMass;
            topSpeed = topSpeed + 15;
            powerupspeed = false;
        }
        if (powerupshield)
        {
            Transform pajzsido = (Transform)Instantiate(pajzs, pajzsomhelye.position, pajzsomhelye.rotation);
            pajzsido.transform.localScale = pajzsomhelye.localScale;
            pajzsido.parent = transform;
            pajzsido.name = "playerpajzs";
            shielded = true;
            rigidbody.centerOfMass = centerOfMass;
            powerupshield = false;
        }
        if (poweruprepair)
        {
            // Repair adds 30 and caps at 100; for example, 85 becomes 115 and then 100. The result
            // is saved to "hp".
            health = health + 30;
            if (health > 100)
            {
                health = 100;
            }
            PlayerPrefs.SetInt("hp", health);
            poweruprepair = false;
        }
        if (poweruptrident)
        {
            Transform tridod = (Transform)Instantiate(trident, wheelRLTrans.transform.position, wheelRLTrans.transform.rotation);
            tridod.parent = wheelRLTrans.transform;
            tridod.name = "playervilla";
            PlayerPrefs.SetInt("trident", PlayerPrefs.GetInt("trident") + 1);
            rigidbody.centerOfMass = centerOfMass;
            poweruptrident = false;
        }
        // Clears spawned power-up objects, drops the shield flag only if the shield object was
        // found, and restores topSpeed. maxTorque is left unchanged.
        if (resetpowerups)
        {
            if (GameObject.Find("playerturbo"))
            {
                Destroy(GameObject.Find("playerturbo"));
            }
            if (GameObject.Find("playerpajzs"))
            {
                Destroy(GameObject.Find("playerpajzs"));
                shielded = false;
            }
            if (GameObject.Find("playervilla"))
            {
                Destroy(GameObject.Find("playervilla"));
            }
            topSpeed = topSpeedtemp;
            resetpowerups = false;
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        // Hitting anything not tagged "Terrain" spawns crash particles at the other object's
        // position and plays a random sound. The tag checks below add damage on top of this.
        if (!other.gameObject.CompareTag("Terrain"))
        {
            Instantiate(crashingparticles, other.gameObject.transform.position, Quaternion.identity);
            if (hangos)
            {
                playRandomSfx();
            }
        }
        if (other.gameObject.CompareTag("hatraltato") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
        {
            // Enemy and obstacle tags cost 1 health per collision, and nothing while shielded.
            if (!shielded)
            {
                health--;
                PlayerPrefs.SetInt("hp", health);
            }
        }
        if (other.gameObject.CompareTag("explosion"))
        {
            if (hangos)
            {
                playRandomSfx();
            }
            // Explosions still hurt through the shield: 20 without it and 10 with it.
            if (!shielded)
            {
                health = health - 20;
                PlayerPrefs.SetInt("hp", health);
            }
            if (shielded)
            {
                health = health - 10;
                PlayerPrefs.SetInt("hp", health);
            }
        }
        if (other.gameObject.CompareTag("tehen"))
        {
            if (hangos)
            {
                playRandomSfx();
            }
            if (!shielded)
            {
                health = health - 5;
                PlayerPrefs.SetInt("hp", health);
            }
        }
        if (other.gameObject.CompareTag("shield"))
        {
            if (hangos)
            {
                playRandomSfx();
            }
            if (!shielded)
            {
                health = health - 5;
                PlayerPrefs.SetInt("hp", health);
            }
            Transform reped1 = (Transform)Instantiate(crashingparticles, other.gameObject.transform.position, Quaternion.identity);
        }
        if (other.gameObject.CompareTag("checkpoint2"))
        {
            if (hangos)
            {
                playRandomSfx();
            }
        }
        if (other.gameObject.CompareTag("Untagged"))
        {
            if (hangos)
            {
                playRandomSfx();
            }
            Transform reped2 = (Transform)Instantiate(crashingparticles, other.gameObject.transform.position, Quaternion.identity);
        }
        // Lightning takes 50 health whether shielded or not and does not save "hp". Health may go
        // negative; FixedUpdate treats anything below 1 as death.
        if (other.gameObject.CompareTag("lightning"))
        {
            Transform electric = (Transform)Instantiate(electricity, transform.position, Quaternion.identity);
            electric.parent = transform;
            health = health - 50;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("lava"))
        {
            // Lava sets health to 0 and the death sequence follows in the next FixedUpdate.
            health = 0;
        }
        if (other.gameObject.CompareTag("viz"))
        {
            // Water replaces topSpeed outright, so an active speed boost is lost while in water.
            topSpeed = topSpeedinwater;
        }
    }

    /// <summary>
    /// Runs on leaving any trigger. topSpeed is restored only if it still equals the water value,
    /// but maxTorque is reset every time because only the first statement belongs to the if.
    /// </summary>
    public virtual void OnTriggerExit()
    {
        if (topSpeed == topSpeedinwater)
        topSpeed = topSpeedtemp;
        maxTorque = maxTorquetemp;
    }

    public virtual void playRandomSfx()
    {
        // Random.Range with int arguments excludes the maximum, so any index from 0 to Length - 1
        // can be picked; mySfx needs at least one clip.
        audio.clip = mySfx[UnityEngine.Random.Range(0, mySfx.Length)];
        audio.Play();
    }

    public virtual void Controle()
    {
        // Speed is derived from the left rear wheel's rpm and radius, then rounded. For example,
        // radius 0.5 and 300 rpm give 6 * 0.5 * 300 * 60 / 1000 = 54.
        currentSpeed = 6f * wheelRL.radius * wheelRL.rpm * 60f / 1000f;
        currentSpeed = Mathf.Round(currentSpeed);
        if (!dead)
        {
            // Pitch rises from 0.5 at rest to 2.5 at topSpeed. The dead check also avoids dividing
            // by the zero topSpeed that death sets.
            Motorvoice.audio.pitch = 0.5f + ((Mathf.Abs(currentSpeed)) / topSpeed) * 2f;
        }
        ((GUIText)kmphgui.GetComponent(typeof(GUIText))).text = Mathf.Floor(Mathf.Abs(currentSpeed)) + " mph";
        // Torque is applied only inside the speed window and with the handbrake released; outside
        // it both rear wheels get zero torque.
        if (currentSpeed < topSpeed && currentSpeed > -maxReverseSpeed && !braked)
        {
            // At a 0.02 s step elore changes by 0.04 per step, so the throttle takes about 0.5 s
            // to reach 1. The check happens before the add, so it can slightly overshoot.
            if (gaz.tapCount > 0 && elore < 1)
            {
                elore += 2 * Time.deltaTime;
            }
            if (fek.tapCount > 0 && elore > -0.5f)
            {
                elore -= 2 * Time.deltaTime;
            }
            // On-screen pedals take priority. Otherwise elore is reset and the keyboard Vertical
            // axis drives torque directly.
            if (gaz.tapCount > 0 || fek.tapCount > 0)
            {
                wheelRR.motorTorque = maxTorque * elore;
                wheelRL.motorTorque = maxTorque * elore;
            }
            else
            {
                elore = 0;
                wheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
                wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
            }
        }
        else
        {
            wheelRR.motorTorque = 0;
            wheelRL.motorTorque = 0;
        }
        // Mathf.Lerp clamps its factor to 0..1. At 10 m/s the factor is 0.5 and the angle is 20
        // degrees; from 20 m/s up it stays at 10 degrees.
        float speedFactor = rigidbody.velocity.magnitude / lowestSteerAtSpeed;
        float currentSteerAngle = Mathf.Lerp(lowSpeedSteerAngel, highSpeedSteerAngel, speedFactor);
        if (!tiltcontrol)
        {
            // A touched steering joystick overrides the keyboard Horizontal axis.
            if (irany.tapCount >= 1)
            {
                currentSteerAngle *= irany.position.x;
            }
            else
            {
                currentSteerAngle *= Input.GetAxis("Horizontal");
            }
        }
        if (tiltcontrol)
        {
            // Tilt steering scales the angle by the accelerometer x value times
            // kormanyerzekenyseg, with no clamp here.
            currentSteerAngle *= kormanyerzekenyseg * Input.acceleration.x;
        }
        wheelFL.steerAngle = currentSteerAngle;
        wheelFR.steerAngle = currentSteerAngle;
    }

    public virtual void WheelPosition()
    {
        var hit = new RaycastHit();
        Vector3 wheelPosition = new Vector3();
        // The ray starts at the wheel collider and reaches radius plus suspension travel. On a hit
        // the mesh sits one radius above the ground point; on a miss it hangs at full suspension
        // extension.
        if (Physics.Raycast(wheelFL.transform.position, -wheelFL.transform.up, out hit, wheelFL.radius + wheelFL.suspensionDistance))
        {
            wheelPosition = hit.point + wheelFL.transform.up * wheelFL.radius;
        }
        else
        {
            wheelPosition = wheelFL.transform.position - wheelFL.transform.up * wheelFL.suspensionDistance;
        }
        wheelFLTrans.position = wheelPosition;
        if (Physics.Raycast(wheelFR.transform.position, -wheelFR.transform.up, out hit, wheelFR.radius + wheelFR.suspensionDistance))
        {
            wheelPosition = hit.point + wheelFR.transform.up * wheelFR.radius;
        }
        else
        {
            wheelPosition = wheelFR.transform.position - wheelFR.transform.up * wheelFR.suspensionDistance;
        }
        wheelFRTrans.position = wheelPosition;
        if (Physics.Raycast(wheelRL.transform.position, -wheelRL.transform.up, out hit, wheelRL.radius + wheelRL.suspensionDistance))
        {
            wheelPosition = hit.point + wheelRL.transform.up * wheelRL.radius;
        }
        else
        {
            wheelPosition = wheelRL.transform.position - wheelRL.transform.up * wheelRL.suspensionDistance;
        }
        wheelRLTrans.position = wheelPosition;
        if (Physics.Raycast(wheelRR.transform.position, -wheelRR.transform.up, out hit, wheelRR.radius + wheelRR.suspensionDistance))
        {
            wheelPosition = hit.point + wheelRR.transform.up * wheelRR.radius;
        }
        else
        {
            wheelPosition = wheelRR.transform.position - wheelRR.transform.up * wheelRR.suspensionDistance;
        }
        wheelRRTrans.position = wheelPosition;
    }

    public virtual void HandBrake()
    {
        // The Jump button acts as the handbrake and is read fresh every step.
        if (Input.GetButton("Jump"))
        {
            braked = true;
        }
        else
        {
            braked = false;
        }
        if (braked)
        {
            // Going forward faster than 1, the front wheels brake and the rear wheels drop to slip
            // grip, so the rear slides.
            if (currentSpeed > 1)
            {
                wheelFR.brakeTorque = maxBrakeTorque;
                wheelFL.brakeTorque = maxBrakeTorque;
                wheelRR.motorTorque = 0;
                wheelRL.motorTorque = 0;
                SetRearSlip(slipForwardFriction, slipSidewayFriction);
            }
            else if (currentSpeed < 0)
            {
                wheelRR.brakeTorque = maxBrakeTorque;
                wheelRL.brakeTorque = maxBrakeTorque;
                wheelRR.motorTorque = 0;
                wheelRL.motorTorque = 0;
                SetRearSlip(1f, 1f);
            }
            else
            {
                SetRearSlip(1f, 1f);
            }
        }
        else
        {
            // Releasing the handbrake clears the front brake torque and returns the rear wheels to
            // baseline grip.
            wheelFR.brakeTorque = 0;
            wheelFL.brakeTorque = 0;
            SetRearSlip(myForwardFriction, mySidewayFriction);
        }
    }

    public virtual void ReverseSlip()
    {
        // While reversing, the front wheels use the low slip grip; otherwise they use baseline
        // grip.
        if (currentSpeed < 0)
        {
            SetFrontSlip(slipForwardFriction, slipSidewayFriction);
        }
        else
        {
            SetFrontSlip(myForwardFriction, mySidewayFriction);
        }
    }

    public virtual void SetRearSlip(float currentForwardFriction, float currentSidewayFriction)
    {
        // WheelFrictionCurve is a struct, so each curve is copied, changed and written back;
        // changing the copy alone would have no effect on the wheel.
        WheelFrictionCurve rearRightForward = wheelRR.forwardFriction;
        rearRightForward.stiffness = currentForwardFriction;
        wheelRR.forwardFriction = rearRightForward;
        WheelFrictionCurve rearLeftForward = wheelRL.forwardFriction;
        rearLeftForward.stiffness = currentForwardFriction;
        wheelRL.forwardFriction = rearLeftForward;
        WheelFrictionCurve rearRightSideways = wheelRR.sidewaysFriction;
        rearRightSideways.stiffness = currentSidewayFriction;
        wheelRR.sidewaysFriction = rearRightSideways;
        WheelFrictionCurve rearLeftSideways = wheelRL.sidewaysFriction;
        rearLeftSideways.stiffness = currentSidewayFriction;
        wheelRL.sidewaysFriction = rearLeftSideways;
    }

    public virtual void SetFrontSlip(float currentForwardFriction, float currentSidewayFriction)
    {
        WheelFrictionCurve frontRightForward = wheelFR.forwardFriction;
        frontRightForward.stiffness = currentForwardFriction;
        wheelFR.forwardFriction = frontRightForward;
        WheelFrictionCurve frontLeftForward = wheelFL.forwardFriction;
        frontLeftForward.stiffness = currentForwardFriction;
        wheelFL.forwardFriction = frontLeftForward;
        WheelFrictionCurve frontRightSideways = wheelFR.sidewaysFriction;
        frontRightSideways.stiffness = currentSidewayFriction;
        wheelFR.sidewaysFriction = frontRightSideways;
        WheelFrictionCurve frontLeftSideways = wheelFL.sidewaysFriction;
        frontLeftSideways.stiffness = currentSidewayFriction;
        wheelFL.sidewaysFriction = frontLeftSideways;
    }

    public virtual System.Collections.IEnumerator Gameended()
    {
        // The 4 second wait lets the death effects play before the pause menu component's dead
        // flag is set. Setting pause stops FixedUpdate from starting the coroutine again.
        yield return new WaitForSeconds(4);
        ((menupausebutton)GameObject.Find("pausebutton").GetComponent(typeof(menupausebutton))).dead = true;
        pause = true;
    }

    public virtual void Main()
    {
    }
}
