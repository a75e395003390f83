using UnityEngine;
using Billing;

// On the MotherBoard object: buys the coin pack offered when the player cannot afford a gun.
public class Purchaser : MonoBehaviour
{
    const string coinPack = "coins_250";

    public void BuyConsumable()
    {
        Store.Current.Buy(coinPack, Bought);
    }

    void Bought(bool paid)
    {
        MotherBoard mother = GetComponent<MotherBoard>();
        if (paid)
        {
            mother.Purchase_Worked();
            mother.Invoke("Pay_250", 0);
        }
        else
        {
            mother.Purchase_Failed();
        }
    }
}
