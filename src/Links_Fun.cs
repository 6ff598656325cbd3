/*
 * Holds three link strings for more games, a privacy policy and a Facebook page, chosen by the
 * account set in the Inspector. Start fills them once through account_links.
 * Pause_Menu_New.facebook reads facebook through FindObjectOfType, so it sees the selected value
 * only after this Start has run.
 */
using UnityEngine;

public class Links_Fun : MonoBehaviour
{
    /// <summary>
    /// Each value picks one fixed set of links in account_links, and the last two have no set.
    /// </summary>
    public enum SelectAccount
    {
        Tab_2_Fun,
        PelroZo_Games,
        RenreVik,
        NorsaRex,
        TelvoLio,
        DravoDex,
        SyraVio,

    }
    /// <summary>
    /// Hidden from the Inspector but public, so other scripts can read these after Start assigns
    /// them.
    /// </summary>
    [HideInInspector]
    public string more;
    [HideInInspector]
    public string privacy;
    [HideInInspector]
    public string facebook;
    /// <summary>
    /// Set in the Inspector. Changing it at runtime has no effect until account_links is called
    /// again.
    /// </summary>
    public SelectAccount currentAccount;
    void Start()
    {
        // Until this runs, the fields hold their serialized values.
        account_links();
    }
    /// <summary>
    /// At most one branch matches. DravoDex and SyraVio assign nothing, so more, privacy and
    /// facebook keep whatever they already held.
    /// </summary>
    public void account_links()
    {
        if (currentAccount == SelectAccount.Tab_2_Fun)
        {
            more = "https://play.google.com/store/apps/dev?id=0000000000000000001&hl=en";
            privacy = "http://studio-one.example/privacy-policy.html";
            facebook = "https://web.facebook.com/studio-one-example/?ref=bookmarks";


        }
        if (currentAccount == SelectAccount.PelroZo_Games)
        {
            more = "https://play.google.com/store/apps/dev?id=0000000000000000002";
            privacy = "http://studio-two.example/privacy-policy.html";
            facebook = "https://www.facebook.com/studio-two-example/";
        }
        if (currentAccount == SelectAccount.RenreVik)
        {
            more = "https://play.google.com/store/apps/dev?id=0000000000000000003";
            privacy = "http://studio-three.example/privacy-policy.html";
            facebook = "https://www.facebook.com/studio-three-example/";
        }
        if (currentAccount == SelectAccount.NorsaRex)
        {
            more = "https://play.google.com/store/apps/dev?id=0000000000000000004";
            privacy = "http://studio-four.example/privacy-policy.html";
            facebook = "https://www.facebook.com/studio-four-example/";
        }
        if (currentAccount == SelectAccount.TelvoLio)
        {
            more = "https://play.google.com/store/apps/dev?id=0000000000000000005";
            privacy = "http://studio-five.example/privacy-policy.html";
            facebook = "https://www.facebook.com/studio-five-example/";
        }
        if (currentAccount == SelectAccount.DravoDex)
        {
        }
        if (currentAccount == SelectAccount.SyraVio)
        {
        }
    }
}
