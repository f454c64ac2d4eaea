/*
 * Each frame, copies five prices from the IAPListener's MyIAPManager into the ProductPrices Text
 * labels, so the shown prices follow that manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {


	public GameObject IAPListener;
	public GameObject[] ProductDescriptions;
	public GameObject[] ProductPrices;

	// Update is called once per frame
	void Update () {
	
	// Slot i of listPrice fills ProductPrices[i]; both arrays need five entries, and each label
	// needs a Text component.
	ProductPrices[0].GetComponent<Text>().text = IAPListener.GetComponent<MyIAPManager>().listPrice[0];
	ProductPrices[1].GetComponent<Text>().text = IAPListener.GetComponent<MyIAPManager>().listPrice[1];
	ProductPrices[2].GetComponent<Text>().text = IAPListener.GetComponent<MyIAPManager>().listPrice[2];
	ProductPrices[3].GetComponent<Text>().text = IAPListener.GetComponent<MyIAPManager>().listPrice[3];
	ProductPrices[4].GetComponent<Text>().text = IAPListener.GetComponent<MyIAPManager>().listPrice[4];
        
	}
	
	
	
}
