/*
 * Switches selected materials on the listed body parts between two shaders, Diff for the opaque
 * state and Td for the transparent one. SkinOn and SkinOff swap which of the two buttons is
 * visible, set the transparency flag and then reapply shaders, so the flag must be set before
 * AlphaColorSliderControl runs.
 */
using UnityEngine;

public class AlphaControl : MonoBehaviour
{
    public GameObject[] BodyParts;

	public Shader Td;
	public Shader Diff;
		
    public string[] TextureName;
    public GameObject SkinOnBtn;
	public GameObject SkinOffBtn;

	public bool transparency = false;
  
	
	void Start()
	{
	}

	public void SkinOn()
	{
		SkinOnBtn.SetActive(false);
		SkinOffBtn.SetActive(true);
		transparency = false;
		AlphaColorSliderControl();
	}

	public void SkinOff()
	{
		SkinOnBtn.SetActive(true);
		SkinOffBtn.SetActive(false);			
		transparency = true;
		AlphaColorSliderControl();
	}

	public void AlphaColorSliderControl()
	{

		 for (int i = 0; i < BodyParts.Length; i++)
        {
            for (int j = 0; j < BodyParts[i].GetComponent<Renderer>().materials.Length; j++)
            {
                for (int k = 0; k < TextureName.Length; k++)
                {
					// Unity names a renderer's instanced materials with an " (Instance)" suffix,
					// so a TextureName entry of "Arm" matches a material named "Arm (Instance)".
					// Every body part needs a Renderer.
					if (BodyParts[i].GetComponent<Renderer>().materials[j].name == TextureName[k]+" (Instance)")
					{
					
						if (transparency  == false)
						{
							BodyParts[i].GetComponent<Renderer>().materials[j].shader = Diff;
						}
						else if (transparency == true)
						{
							BodyParts[i].GetComponent<Renderer>().materials[j].shader = Td;

							if (BodyParts[i].GetComponent<Renderer>().materials[j].name == "James_body_all_151023-Jms_Head_L (Instance)")
							{
							
							}

							if (BodyParts[i].GetComponent<Renderer>().materials[j].name == "James_body_all_151023-Jms_Head_R (Instance)")
							{
							}

							
						}	
						
					}
	
                }
			}
		}
	}
	
	void OnDrag()
	{
		TouchControl.nextDragTime = Time.time + .25f;
        TouchControl.nextTapTime = Time.time + .25f;
        TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

}
