/*
 * Removes five assigned particle system components when this object is clicked; Destroy targets
 * the components, so their GameObjects stay in the scene.
 */
using UnityEngine;

public class DestroyParticle : MonoBehaviour 
{
    public ParticleSystem particel1;
    public ParticleSystem particel2;
    public ParticleSystem particel3;
    public ParticleSystem particel4;
    public ParticleSystem particel5;
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    void OnMouseDown()
    {
        Destroy(particel1);
        Destroy(particel2);
        Destroy(particel3);
        Destroy(particel4);
        Destroy(particel5);
    }
}
