/*
 * Holds static references to the objects of scene09 and scripts its cannon explosion. Scene
 * objects hand themselves in through the SetRef_ setters. VzryvBegin then spawns detonation
 * effects, hides the fire effects, throws two cannon pieces with explosion force and shakes the
 * camera. AfterVzryv swaps the intact poles, wires and cannon for their wrecked versions and
 * smoke, and restores the fire effects. It also parks the two thrown pieces at fixed poses. Every
 * referenced object must be registered before either sequence runs, or the first unset one throws.
 */
using UnityEngine;

public static class ManagerCallBackClass {
	#region Global variable
	/// <summary>
	/// Filled only by SetRef_RedGunShot3_sc09.
	/// </summary>
	static ManagerGlobaLFunc PMClobalFunc;

	#endregion 

	#region Sc09
	public static GameObject PRedGunShot3_sc09;
	public static GameObject PGammaBeam_pushka_sc09;
	static GameObject Ppushka_vzryv_1_sc09;
	static GameObject Ppushka_vzryv_2_sc09;
	static GameObject Ppushka_vzryv_3_sc09;
	static GameObject Ppushka_sc09;
	public static GameObject PFlameThrower_sc09;
	static GameObject PFireTornado_sc09;
	static GameObject PTemplateDetonat_sc09;
	static GameObject PTemplateDetonat2_sc09;
	static Vector3 pos1_detonat_sc09;
	static Vector3 pos2_detonat_sc09;

	public static GameObject PExplosStolb1_sc09;
	public static GameObject PExplosStolb2_sc09;
	public static GameObject PExplosStolb3_sc09;
	public static GameObject PStolb1_sc09;
	public static GameObject PStolb2_sc09;
	public static GameObject PStolb3_sc09;
	public static GameObject PStolb1_Vzryv_sc09;
	public static GameObject PStolb2_Vzryv_sc09;
	public static GameObject PStolb3_Vzryv_sc09;
	public static GameObject PProvoda1_sc09;
	public static GameObject PProvoda2_sc09;
	public static GameObject PProvoda3_sc09;
	public static GameObject PSmokeStolb1_sc09;
	public static GameObject PSmokeStolb2_sc09;
	public static GameObject PSmokeStolb3_sc09;

	/// <summary>
	/// Besides storing the object, this setter also caches ManagerGlobaLFunc.Instance for the
	/// class.
	/// </summary>
	public static void SetRef_RedGunShot3_sc09(GameObject gObj){
		PRedGunShot3_sc09=gObj;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
	}
	public static void SetRef_GammaBeam_pushka_sc09(GameObject gObj){
		PGammaBeam_pushka_sc09=gObj;
	}
	public static void SetRef_Ppushka_vzryv_1_sc09(GameObject gObj){
		Ppushka_vzryv_1_sc09=gObj;
	}
	public static void SetRef_Ppushka_vzryv_2_sc09(GameObject gObj){
		Ppushka_vzryv_2_sc09=gObj;
	}
	public static void SetRef_Ppushka_vzryv_3_sc09(GameObject gObj){
		Ppushka_vzryv_3_sc09=gObj;
	}
	public static void SetRef_Ppushka_sc09(GameObject gObj){
		Ppushka_sc09=gObj;
	}
	public static void SetRef_PFlameThrower_sc09(GameObject gObj){
		PFlameThrower_sc09=gObj;
	}
	public static void SetRef_PFireTornado_sc09(GameObject gObj){
		PFireTornado_sc09=gObj;
	}
	/// <summary>
	/// Stores both detonation templates and the positions where VzryvBegin clones them.
	/// </summary>
	public static void SetRef_Detonator_Pushka_sc09(GameObject GTemplateObj,GameObject GTemplate2Obj,Vector3 pos1_v3,Vector3 pos2_v3){
		PTemplateDetonat_sc09=GTemplateObj;
		PTemplateDetonat2_sc09=GTemplate2Obj;
		pos1_detonat_sc09=pos1_v3;
		pos2_detonat_sc09=pos2_v3;
	}
	public static void SetRef_Explosion_sc09(GameObject ObjExplosStolb1,GameObject ObjExplosStolb2,GameObject ObjExplosStolb3){
		PExplosStolb1_sc09=ObjExplosStolb1;
		PExplosStolb2_sc09=ObjExplosStolb2;
		PExplosStolb3_sc09=ObjExplosStolb3;
	}
	public static void SetRef_Stolb1_sc09(GameObject ObjStolb1){
		PStolb1_sc09=ObjStolb1;
	}
	public static void SetRef_Stolb1_Vzryv_sc09(GameObject ObjStolb1){
		PStolb1_Vzryv_sc09=ObjStolb1;
	}
	public static void SetRef_Stolb2_sc09(GameObject ObjStolb2){
		PStolb2_sc09=ObjStolb2;
	}
	public static void SetRef_Stolb2_Vzryv_sc09(GameObject ObjStolb2){
		PStolb2_Vzryv_sc09=ObjStolb2;
	}
	public static void SetRef_Stolb3_sc09(GameObject ObjStolb3){
		PStolb3_sc09=ObjStolb3;
	}
	public static void SetRef_Stolb3_Vzryv_sc09(GameObject ObjStolb3){
		PStolb3_Vzryv_sc09=ObjStolb3;
	}
	public static void SetRef_Provoda1_sc09(GameObject ObjProvoda){
		PProvoda1_sc09=ObjProvoda;
	}
	public static void SetRef_Provoda2_sc09(GameObject ObjProvoda){
		PProvoda2_sc09=ObjProvoda;
	}
	public static void SetRef_Provoda3_sc09(GameObject ObjProvoda){
		PProvoda3_sc09=ObjProvoda;
	}
	public static void SetRef_SmokeStolb1_sc09(GameObject ObjSmoke){
		PSmokeStolb1_sc09=ObjSmoke;
	}
	public static void SetRef_SmokeStolb2_sc09(GameObject ObjSmoke){
		PSmokeStolb2_sc09=ObjSmoke;
	}
	public static void SetRef_SmokeStolb3_sc09(GameObject ObjSmoke){
		PSmokeStolb3_sc09=ObjSmoke;
	}
	public static void OnEndCameraShake(Camera cam){
		if(ManagerGlobaLFunc.sceneCurName.Equals("scene09")){
		}
	}
	public static void VzryvBegin(){
		// Clones both templates at the stored positions on layer Particles_scenes and activates
		// them, in case the templates themselves are inactive.
		GameObject LTempObj=(GameObject)GameObject.Instantiate(PTemplateDetonat_sc09,pos1_detonat_sc09,Quaternion.identity);
		LTempObj.layer=LayerMask.NameToLayer("Particles_scenes");
		LTempObj.SetActive(true);
		GameObject LTempObj2=(GameObject)GameObject.Instantiate(PTemplateDetonat2_sc09,pos2_detonat_sc09,Quaternion.identity);
		LTempObj2.layer=LayerMask.NameToLayer("Particles_scenes");
		LTempObj2.SetActive(true);
		// These two are switched back on by AfterVzryv.
		PFlameThrower_sc09.SetActive(false);
		PFireTornado_sc09.SetActive(false);

		Rigidbody2D rigid2d=Ppushka_vzryv_3_sc09.GetComponent<Rigidbody2D>();
		// Makes the piece dynamic so the explosion force can move it; AfterVzryv makes it
		// kinematic again.
		rigid2d.isKinematic=false;
		ExplosionForce2D.AddExplosionForce(rigid2d, 500f, 30.0f, new Vector3(-0.66f,1.678f,200f), 1.0f);
		Rigidbody2D rigid2d2=Ppushka_vzryv_2_sc09.GetComponent<Rigidbody2D>();
		rigid2d2.isKinematic=false;
		// This call passes 000f, which is zero, where the first call passes 500f.
		ExplosionForce2D.AddExplosionForce(rigid2d2, 000f, 20.0f, new Vector3(1.114f,0.822f,200f), 1.0f);

		// The third argument evaluates to 0.01.
		Camera.main.gameObject.GetComponent<camera_shake_behav>().ShakeControl(true,0.4f,0.1f*0.1f);
	}
	/// <summary>
	/// Also needs every pole, wire, smoke and cannon reference from the setters, besides those
	/// VzryvBegin uses.
	/// </summary>
	public static void AfterVzryv(){
		PStolb1_sc09.SetActive(false);
		PStolb2_sc09.SetActive(false);
		PStolb3_sc09.SetActive(false);
		PRedGunShot3_sc09.SetActive(false);
		PGammaBeam_pushka_sc09.SetActive(false);
		PStolb1_Vzryv_sc09.SetActive(true);
		PStolb2_Vzryv_sc09.SetActive(true);
		PStolb3_Vzryv_sc09.SetActive(true);
		PProvoda1_sc09.SetActive(false);
		PProvoda2_sc09.SetActive(false);
		PProvoda3_sc09.SetActive(false);
		PSmokeStolb1_sc09.SetActive(true);
		PSmokeStolb2_sc09.SetActive(true);
		PSmokeStolb3_sc09.SetActive(true);
		PFlameThrower_sc09.SetActive(true);
		PFireTornado_sc09.SetActive(true);
		Ppushka_vzryv_1_sc09.SetActive(true);
		Ppushka_vzryv_2_sc09.SetActive(true);
		Ppushka_vzryv_3_sc09.SetActive(true);
		Ppushka_sc09.SetActive(false);
		// The z value 200-1f is 199, one unit in front of the z of 200 used for the explosion
		// points.
		Ppushka_vzryv_2_sc09.transform.position=new Vector3(0.209f,-0.544f,200-1f);
		Ppushka_vzryv_2_sc09.transform.rotation=Quaternion.Euler(0,0,32.7f);
		Ppushka_vzryv_3_sc09.transform.position=new Vector3(-1.653f,-0.521f,200-1f);
		Ppushka_vzryv_3_sc09.transform.rotation=Quaternion.Euler(0,0,20.5f);
		// Freezes both pieces at their set poses so physics no longer moves them.
		Ppushka_vzryv_2_sc09.GetComponent<Rigidbody2D>().isKinematic=true;
		Ppushka_vzryv_3_sc09.GetComponent<Rigidbody2D>().isKinematic=true;

	}
	#endregion 
}
