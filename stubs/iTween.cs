// Stand-in for iTween: MoveTo hands the move to the DOTween stand-in, over iTween's default time of
// one second.
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public static class iTween
{
    public enum EaseType
    {
        easeOutBounce
    }

    // Pairs the arguments as keys and values.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 p = target.transform.position;
        Vector3 end = new Vector3(args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : p.x, args.ContainsKey("y") ? Convert.ToSingle(args["y"]) : p.y, p.z);
        Tweener move = target.transform.DOMove(end, 1);
        if (args["easetype"] is EaseType.easeOutBounce) move.SetEase(Ease.OutBounce);
    }
}
