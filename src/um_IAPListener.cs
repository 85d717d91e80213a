/*
 * Buy asks the shared Purchaser to buy productID and run onSuccessPurchase once that purchase is
 * processed.
 */
using UnityEngine;

public class um_IAPListener : MonoBehaviour
{
   public string productID;
   [SerializeField]
   private UnityEngine.Events.UnityEvent onSuccessPurchase;

   public void Buy()
   {
       print(productID);
       Purchaser.instance.BuyProduct(productID,onSuccessPurchase); 
   } 

}
