/*
 * Reads the store item list from an XML text asset chosen by version and fills a scroll list, two
 * items per list template. The parsed document is then passed to the StoreKitManager object by
 * SendMessage "SetXmlDoc" when that object exists.
 */
using UnityEngine;
using System.IO;


using System.Xml;

public class IAPItemInformation : MonoBehaviour 
{
	public GameObject iapItemTemplate;
	
	private UIScrollList scrollList;
	
	public TextAsset textItemsFile;
	public TextAsset textItemsFilePremium;
	public TextAsset textItemsFilePremiumMoveEnd;
	
	/// <summary>
	/// These fields carry over between items: description, image, cost and amount are not reset, so
	/// an item lacking one keeps the previous item's value.
	/// </summary>
	string iID;
	string iDescription;
	Texture2D iImage;
	public Kind iapKind;
	int iCost;
	int iAmount;
	
	public enum Kind
	{
		REGULAR,
		CONVERSION,
		VIDEOAD,
		OFFERWALL
	}
	
	IUIListObject template;
	
	bool secondItem;
	
	private XmlDocument xmlDocument;
	
	private GameObject IAPManager;
	
	void Awake ()
	{
		if(GameObject.Find("StoreKitManager") != null)
			IAPManager = GameObject.Find("StoreKitManager");
		
		secondItem = false;
		
		scrollList = GetComponent<UIScrollList>();
		xmlDocument = new XmlDocument();
		
		MemoryStream memoryStream;
		// Premium reads the premium asset, or the third asset under IAP version V1_2; other
		// versions read textItemsFile.
		if(Constants.VERSION == Constants.VERSIONS.PREMIUM)
		{
			switch(Constants.IAP_VERSION)
			{
				case Constants.IAP_VERSIONS.V1_2 :
					memoryStream = new MemoryStream(textItemsFilePremiumMoveEnd.bytes);
					break;
				default :
					memoryStream = new MemoryStream(textItemsFilePremium.bytes);
					break;
			}
		}
		else
		{
			memoryStream = new MemoryStream(textItemsFile.bytes);
		}
		
		XmlTextReader reader = new XmlTextReader(memoryStream);
		// With no resolver, external references in the XML are not fetched during load.
		reader.XmlResolver = null;
		xmlDocument.Load(reader);
		
		XmlNode items = xmlDocument.ChildNodes[0];
		
		foreach(XmlNode item in items.ChildNodes)
		{
			iapKind = Kind.REGULAR;
			
			iID = item.Attributes["ID"].Value;
			
			// Items with an empty ID are skipped; a CONVERSION child overrides the kind and
			// supplies cost and gold amount.
			if(iID != string.Empty)
			{
				if(iID == "video_ads")
				{
					iapKind = Kind.VIDEOAD;
				}
				else if(iID == "tapjoy_wall")
				{
					iapKind = Kind.OFFERWALL;
				}
				
				foreach(XmlNode node in item)
				{
					if(node.Name == "DESCRIPTION")
					{
						foreach(XmlNode description in node)
						{
							// A later matching language node overwrites an earlier one.
							switch(Constants.LANGUAGE)
							{
								case Constants.LANGUAGES.PTBR :
									if(description.Name == "BR")
									{
										iDescription = description.InnerText;
									}
									break;
								case Constants.LANGUAGES.RUSSIAN :
									if(description.Name == "RU")
									{
										iDescription = description.InnerText;
									}
									break;
								default :
									if(description.Name == "DEFAULT")
									{
										iDescription = description.InnerText;
									}
									break;
							}
						}
					}
					
					if(node.Name == "IMAGES")
					{
						foreach(XmlNode image in node)
						{
							if(image.Name == "DEFAULT")
							{
								iImage = Resources.Load(image.InnerText, typeof(Texture2D)) as Texture2D;
							}
						}
					}
					
					if(node.Name == "CONVERSION")
					{
						iapKind = Kind.CONVERSION;
						
						iCost = int.Parse(node.Attributes["CRYSTAL_COST"].Value);
						iAmount = int.Parse(node.Attributes["GOLD_AMOUNT"].Value);
					}
				}
				
				// create list template and set it up
				if(!secondItem)
				{
					// The first of each pair creates a template and fills its first slot; the next
					// fills the second slot of the same template. With an odd count the last
					// template has only its first slot filled.
					template = scrollList.CreateItem(iapItemTemplate);
					template.gameObject.GetComponent<IAPItemTemplate>().SetTemplate(iID, iDescription, iImage, iapKind, iCost, iAmount, false);

					secondItem = true;
				}
				else
				{
					template.gameObject.GetComponent<IAPItemTemplate>().SetTemplate(iID, iDescription, iImage, iapKind, iCost, iAmount, true);
					
					secondItem = false;
				}
			}
		}
		
		if(IAPManager != null)
			IAPManager.SendMessage("SetXmlDoc", xmlDocument);
	}
}
