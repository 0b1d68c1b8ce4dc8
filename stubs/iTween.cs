// Stand-in for the iTween animation script (plain): it animates nothing, as no frames run here;
// PunchRotation puts an iTween component holding the tween's arguments on its target.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    public enum EaseType { easeInElastic }
    public enum LoopType { loop }

    public Hashtable args;

    public static Hashtable Hash(params object[] args) {
        Hashtable hashTable = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hashTable[args[i]] = args[i + 1];
        return hashTable;
    }

    public static void PunchRotation(GameObject target, Hashtable args) {
        target.AddComponent<iTween>().args = args;
    }
}
