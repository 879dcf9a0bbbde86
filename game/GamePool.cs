using UnityEngine;
using System;

[Serializable]

public class GamePool : MonoBehaviour
{
	public GameObject myNumber;

	/// <summary>
	/// One level tile prefab for each of the six sets.
	/// </summary>
	public GameObject[] childLvs;

	public virtual void InitializeNumberBt(Transform parent, Vector3 position, int id, int index, bool isDefault)
	{
		GameObject bt = Spawn(myNumber, parent, position);
		((MyNumber)bt.GetComponent(typeof(MyNumber))).SetId(id, index, isDefault);
	}

	public virtual void InitializeChildLv_1(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(0, parent, position, winLv, lv, lvStars, cnLv);
	}

	public virtual void InitializeChildLv_2(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(1, parent, position, winLv, lv, lvStars, cnLv);
	}

	public virtual void InitializeChildLv_3(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(2, parent, position, winLv, lv, lvStars, cnLv);
	}

	public virtual void InitializeChildLv_4(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(3, parent, position, winLv, lv, lvStars, cnLv);
	}

	public virtual void InitializeChildLv_5(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(4, parent, position, winLv, lv, lvStars, cnLv);
	}

	public virtual void InitializeChildLv_6(Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		SpawnChildLv(5, parent, position, winLv, lv, lvStars, cnLv);
	}

	void SpawnChildLv(int set, Transform parent, Vector3 position, bool winLv, int lv, int lvStars, int cnLv)
	{
		GameObject tile = Spawn(childLvs[set], parent, position);
		((ChildLv)tile.GetComponent(typeof(ChildLv))).SetStates(winLv, lv, lvStars, cnLv);
	}

	/// <summary>
	/// A copy of the prefab as parent's last child, at position inside it.
	/// </summary>
	GameObject Spawn(GameObject prefab, Transform parent, Vector3 position)
	{
		GameObject go = (GameObject)Instantiate(prefab);
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}
}
