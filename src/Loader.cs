/*
 * Shows and hides one loading-indicator object through a static Instance set in Awake, so callers
 * must run after Awake. Hiding can also be delayed through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Loader : MonoBehaviour
{
    public static Loader Instance;

    [SerializeField]
    public GameObject LoaderObj;


    void Awake()
    {
        Instance = this;
    }


    public void LoaderActivation()
    {
        LoaderObj.SetActive(true);
    }

    public void Loaderdeactivation()
    {
        LoaderObj.SetActive(false);
    }

    /// <summary>
    /// Hides the loader after delayTime seconds of scaled game time; an earlier delayed hide is not
    /// cancelled.
    /// </summary>
    public void Loaderdeactivation(float delayTime)
    {
        StartCoroutine(LoaderDeactivation(delayTime));
    }

    IEnumerator LoaderDeactivation(float delayTime)
    {
        yield return new WaitForSeconds(delayTime);

        LoaderObj.SetActive(false);
    }
}
