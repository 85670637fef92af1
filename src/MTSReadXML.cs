using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the ratingpop setting (Resources/MTS.xml) that PopupManager.shipselection checks.
/// </summary>
public class MTSReadXML : MonoBehaviour
{
    public static string ratingpop;
    public TextAsset MTS;

    void Start()
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml(MTS.text);
        ratingpop = document.GetElementsByTagName("ratingpop")[0].InnerText;
    }
}
