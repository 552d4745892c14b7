/*
 * Records the camera view for the selected part and stores it by name in an XML file under the
 * project's Resources folder, with one file for each value of TouchControl.Jessi. Each frame,
 * Update copies the camera rotation, TouchControl's MovePosition and the field of view into the
 * editing fields, and XmlSave writes them under the name Build_khName makes. The load methods read
 * an entry back, creating the file or a default entry when it is absent. Every entry holds three
 * children in a fixed order, eulerAngles, positionOffset and FieldOfView, and all readers and
 * writers index them by position.
 */
using UnityEngine;

using System;

using System.IO;


using System.Xml;

public class CreateText : MonoBehaviour

{	
	/// <summary>
	/// Static handle to the last instance that ran Awake.
	/// </summary>
	public static CreateText oneThis;

	public bool jessi;

	public string editing_khName;
	public Vector3 editing_khEulerAngles;
	public Vector3 editing_khPositionOffset;
	public float editing_FieldOfView;

	internal string fileName;
	
	
	void Onenable()
	{
		oneThis = this;
		
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";
		}
		else
		{
			fileName = "khCameraData.xml";
		}
	}
	
	void Awake()
	{
		oneThis = this;
		
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";
		}
		else
		{
			fileName = "khCameraData.xml";
		}
	}
	
	void Update()
	{
		// Without a parent, Build_khName cannot form a name, so the editing fields keep their last
		// values.
		if (TouchControl.oneThis.tCollider.transform.parent == null)
		{
			return;
		}
		
		this.editing_khName = Build_khName(TouchControl.oneThis.tCollider);
		this.editing_khEulerAngles = Camera.main.transform.eulerAngles;
		this.editing_khPositionOffset = TouchControl.oneThis.MovePosition;
		this.editing_FieldOfView = Camera.main.fieldOfView;
	}
	
	public string Build_khName(GameObject thisGameObject)
	
	{
		string khName = thisGameObject.name;
		
		// Keeps the parent's name plus whatever follows the first "Layer": a child "Layer12" under
		// "Arm" gives "Arm12". Without "Layer", IndexOf returns -1 and the first four characters
		// are dropped instead.
		khName = thisGameObject.transform.parent.name + khName.Remove(0, khName.IndexOf("Layer") + 5);
		
		return khName;
	}
	
	
	public void XmlSave()
	
	{
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";	
		}
		else
		{
			fileName = "khCameraData.xml";	
		}
		
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		XmlNode node;
		
		// A missing file starts as a declaration plus a Root element. A loaded file's last child
		// is taken as the root, which is Root when a declaration precedes it.
		if (!File.Exists(Application.dataPath + "/Resources/" + fileName))
		{
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
			node = xmlDoc.CreateNode(XmlNodeType.Element, "Root", string.Empty);
			xmlDoc.AppendChild(node);
		}
		else
		{
			xmlDoc.Load(Application.dataPath + "/Resources/" + fileName);
			node = xmlDoc.LastChild;
		}
		XmlNode newNode = null;
		
		bool exists = false;
		
		// Linear search by element name where the first match wins, so a duplicate name later in
		// the file is never updated.
		for (int i = 0; i < node.ChildNodes.Count; i++)
		{
			newNode = node.ChildNodes.Item(i);
			if (newNode.Name == this.editing_khName)
			{
				exists = true;
				break;
			}
		}
		
		if (!exists)
		{
			newNode = xmlDoc.CreateNode(XmlNodeType.Element, this.editing_khName, string.Empty);
			node.AppendChild(newNode);
		}
		
		// Existing entries are overwritten in place by child position, so they must already hold
		// the three children in the order the else branch writes them.
		if (exists)
		{
			XmlNode eulerAngles = newNode.FirstChild;
			eulerAngles.FirstChild.InnerText = editing_khEulerAngles.x.ToString();
			eulerAngles.ChildNodes.Item(1).InnerText = editing_khEulerAngles.y.ToString();
			eulerAngles.LastChild.InnerText = editing_khEulerAngles.z.ToString();
			
			XmlNode positionOffset = newNode.ChildNodes.Item(1);
			positionOffset.FirstChild.InnerText = editing_khPositionOffset.x.ToString();
			positionOffset.ChildNodes.Item(1).InnerText = editing_khPositionOffset.y.ToString();
			positionOffset.LastChild.InnerText = editing_khPositionOffset.z.ToString();
			
			XmlNode FieldOfView = newNode.ChildNodes.Item(2);
			FieldOfView.ChildNodes.Item(0).InnerText = editing_FieldOfView.ToString();
		}
		
		else
		{
			XmlNode node2 = xmlDoc.CreateNode(XmlNodeType.Element, "eulerAngles", string.Empty);
			newNode.AppendChild(node2);
			XmlElement el = xmlDoc.CreateElement("x");
			el.InnerText = this.editing_khEulerAngles.x.ToString();
			node2.AppendChild(el);
			el = xmlDoc.CreateElement("y");
			el.InnerText = this.editing_khEulerAngles.y.ToString();
			node2.AppendChild(el);
			el = xmlDoc.CreateElement("z");
			el.InnerText = this.editing_khEulerAngles.z.ToString();
			node2.AppendChild(el);
			
			XmlNode node3 = xmlDoc.CreateNode(XmlNodeType.Element, "positionOffset", string.Empty);
			newNode.AppendChild(node3);
			el = xmlDoc.CreateElement("x");
			el.InnerText = this.editing_khPositionOffset.x.ToString();
			node3.AppendChild(el);
			el = xmlDoc.CreateElement("y");
			el.InnerText = this.editing_khPositionOffset.y.ToString();
			node3.AppendChild(el);
			el = xmlDoc.CreateElement("z");
			el.InnerText = this.editing_khPositionOffset.z.ToString();
			node3.AppendChild(el);
			
			XmlNode node4 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldOfView", string.Empty);
			newNode.AppendChild(node4);
			el = xmlDoc.CreateElement("FOV");
			el.InnerText = this.editing_FieldOfView.ToString();
			node4.AppendChild(el);
		}
		
		xmlDoc.Save(Application.dataPath + "/Resources/" + fileName);
		
		Debug.Log(newNode.Name + " : successfully saved at " + System.DateTime.Now.Hour.ToString() + "h" + System.DateTime.Now.Minute.ToString() + "m" + System.DateTime.Now.Second.ToString() + "s");
	}
	
	/// <summary>
	/// Writes a document holding only the declaration and Root, replacing any file of that name.
	/// </summary>
	void CreateItFirstly()
	{
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";	
		}
		else
		{
			fileName = "khCameraData.xml";
			
		}
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
		XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "Root", string.Empty);
		xmlDoc.AppendChild(node);
		xmlDoc.Save(Application.dataPath + "/Resources/" + fileName);
	}
	
	/// <summary>
	/// Appends a default entry for khName to a file that must already exist. The stored angles face
	/// horizontally from position back to the origin: (0, 5, 10) loses its height, normalizes to
	/// (0, 0, 1), flips to (0, 0, -1), and LookRotation gives euler angles (0, 180, 0). The offset
	/// is zero and the field of view is 15.
	/// </summary>
	void SaveTemporaryData(string khName, Vector3 position)
	
	{
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";
		}
		else
		{
			fileName = "khCameraData.xml";
		}
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.Load(Application.dataPath + "/Resources/" + fileName);
		
		XmlNode node = xmlDoc.LastChild;
		
		XmlNode newNode = xmlDoc.CreateNode(XmlNodeType.Element, khName, string.Empty);
		
		node.AppendChild(newNode);
		
		
		// The scene object named TransformTool is turned only to convert the rotation into euler
		// angles, and it keeps that rotation afterwards.
		Transform Tools = GameObject.Find("TransformTool").transform;
		
		position.y = 0;
		
		Vector3 lookPos = position.normalized * -1;
		
		Quaternion rotation = Quaternion.LookRotation(lookPos);
		
		Tools.rotation = rotation;
		
		
		XmlNode node2 = xmlDoc.CreateNode(XmlNodeType.Element, "eulerAngles", string.Empty);
		
		newNode.AppendChild(node2);
		
		XmlElement el = xmlDoc.CreateElement("x");
		
		el.InnerText = Tools.eulerAngles.x.ToString();
		
		node2.AppendChild(el);
		
		el = xmlDoc.CreateElement("y");
		
		el.InnerText = Tools.eulerAngles.y.ToString();
		
		node2.AppendChild(el);
		
		el = xmlDoc.CreateElement("z");
		
		el.InnerText = Tools.eulerAngles.z.ToString();
		
		node2.AppendChild(el);
		
		
		XmlNode node3 = xmlDoc.CreateNode(XmlNodeType.Element, "positionOffset", string.Empty);
		
		newNode.AppendChild(node3);
		
		el = xmlDoc.CreateElement("x");
		
		el.InnerText = "0";
		
		node3.AppendChild(el);
		
		el = xmlDoc.CreateElement("y");
		
		el.InnerText = "0";
		
		node3.AppendChild(el);
		
		el = xmlDoc.CreateElement("z");
		
		el.InnerText = "0";			
		
		node3.AppendChild(el);
		
		XmlNode node4 = xmlDoc.CreateNode(XmlNodeType.Element, "FieldOfView", string.Empty);
		
		newNode.AppendChild(node4);
		
		el = xmlDoc.CreateElement("FOV");
		
		el.InnerText = "15";
		
		node4.AppendChild(el);
		
		xmlDoc.Save(Application.dataPath + "/Resources/" + fileName);

	}
	
	
	/// <summary>
	/// isEulerAnglesOrPositionOffset picks the first child (eulerAngles) when true and the second
	/// (positionOffset) when false. khPosition is used only to build a default entry when khName is
	/// missing.
	/// </summary>
	public Vector3 LoadVector3FromXml(string khName, bool isEulerAnglesOrPositionOffset, Vector3 khPosition)
	
	{
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";
		}
		else
		{
			fileName = "khCameraData.xml";			
		}
		
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		if (!File.Exists(Application.dataPath + "/Resources/" + fileName))
		{
			Debug.Log("error, file not exists");
			// A missing file is created empty and zero is returned; the next call for the same
			// name then finds the file and adds the default entry.
			CreateItFirstly();
			return Vector3.zero;
		}
		xmlDoc.Load(Application.dataPath + "/Resources/" + fileName);
		
		XmlNode node = xmlDoc.LastChild;
		
		XmlNode newNode = null;
		
		
		bool exists = false;
		
		for (int i = 0; i < node.ChildNodes.Count; i++)
		{
			newNode = node.ChildNodes.Item(i);
			if (newNode.Name == khName)
			{
				exists = true;
				break;
			}
		}
		
		if (!exists)
		{
			Debug.Log("error, khNode not exists : " + khName);
			// The default entry is written, but this call still returns zero rather than the
			// values just stored.
			SaveTemporaryData(khName, khPosition);
			return Vector3.zero;
		}
		
		XmlNode loadNode;	
		
		if (isEulerAnglesOrPositionOffset)
		{
			loadNode = newNode.FirstChild;
		}
		else
		{
			loadNode = newNode.ChildNodes.Item(1);
		}
		
		// Parsed with the current culture, matching the ToString calls that wrote the values on
		// the same device.
		float x = Convert.ToSingle(loadNode.FirstChild.InnerText);
		
		float y = Convert.ToSingle(loadNode.ChildNodes.Item(1).InnerText);
		
		float z = Convert.ToSingle(loadNode.LastChild.InnerText);
		
		return new Vector3(x, y, z);
	}

	/// <summary>
	/// Reads the FOV value from the third child. Returns 15 when the file or the entry is missing,
	/// and unlike the Vector3 loader it adds no entry.
	/// </summary>
	public float LoadFloatFromXml(string khName)
	
	{
		if (TouchControl.Jessi == true)
		{
			fileName = "khCameraData2.xml";
		}
		else
		{
			fileName = "khCameraData.xml";			
		}
		
		
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		
		if (!File.Exists(Application.dataPath + "/Resources/" + fileName))
		{
			Debug.Log("error, file not exists");
			CreateItFirstly();
			return 15;
		}
		xmlDoc.Load(Application.dataPath + "/Resources/" + fileName);
		
		XmlNode node = xmlDoc.LastChild;
		
		XmlNode newNode = null;
		
		
		bool exists = false;
		
		for (int i = 0; i < node.ChildNodes.Count; i++)
		{
			newNode = node.ChildNodes.Item(i);
			if (newNode.Name == khName)
			{
				exists = true;
				break;
			}
		}
		
		if (!exists)
		{
			Debug.Log("error, khNode not exists : " + khName);
			return 15;
		}
		
		XmlNode loadNode;	

		
		loadNode = newNode.ChildNodes.Item(2);
		
		float fov = Convert.ToSingle(loadNode.ChildNodes.Item(0).InnerText);		
		
		return fov;
	}
	
	/// <summary>
	/// Both UI callbacks push TouchControl's drag, tap and two-finger timers 0.25 seconds ahead.
	/// </summary>
	void OnDrag()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

	void OnClick()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}



}
