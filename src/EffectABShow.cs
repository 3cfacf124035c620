/*
 * Lists the asset bundle files under the streaming assets effect folder as a scrolling column of
 * IMGUI buttons, and clicking one loads that bundle and shows the asset named after the file.
 * Start fills the file list and the scroll height once, OnGUI redraws the camera slider and the
 * visible rows on each GUI pass, and each click starts a LoadAsset coroutine that replaces the
 * instance held in go.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectABShow : MonoBehaviour {

    /// <summary>
    /// The one instance on show; whatever it refers to is destroyed on the next load.
    /// </summary>
    public GameObject go;

    private List<FileInfo> fileList = new List<FileInfo>();


    Vector2 svVec2 = new Vector2(0, 0);

    /// <summary>
    /// Scroll content height in pixels, at 20 per listed file.
    /// </summary>
    int totalH = 0;

    float horizontalValue = 20;

    void Start() {


        if (Camera.main != null) {
            // Only a main camera still at x 0 is moved up and back and turned 45 degrees about its
            // x axis.
            if (Camera.main.transform.position.x == 0) {
                Camera.main.transform.position = new Vector3(0, 20, -20);
                Camera.main.transform.Rotate(new Vector3(45, 0, 0));
            }
        }

        DirectoryInfo dir = new DirectoryInfo(Application.streamingAssetsPath + @"/assets/effect");

        FileInfo[] files = dir.GetFiles();

        Debug.Log(files.Length + " " + Application.streamingAssetsPath);

        // Walks backward, so the list holds the files in reverse GetFiles order; any name
        // containing .meta is left out.
        for (int i = files.Length - 1; i >= 0; i--) {

            if (files[i].Name.IndexOf(".meta") == -1) {
                fileList.Add(files[i]);
            }

        }

        totalH = fileList.Count * 20;
    }


    void OnGUI() {

        horizontalValue = GUI.HorizontalSlider(new Rect(350, 25, 200, 20), horizontalValue, 0, 100);
        GUI.Label(new Rect(310, 5, 200, 20), "相机位置: " + Mathf.RoundToInt(horizontalValue));

        if (Camera.main != null) {
            // This runs on every GUI pass, so the slider overrides the position set in Start: a
            // value v puts the camera v units up and v units back.
            Camera.main.transform.position = new Vector3(0, horizontalValue, -horizontalValue);
        }

        svVec2 = GUI.BeginScrollView(new Rect(0, 10, 300, 600), svVec2, new Rect(0, 0, 300, totalH), false, true);
        // Only rows near the scroll offset get buttons: a scroll y of 105 gives startY 5.25, so
        // rows 5 through 36 are drawn, enough to fill the 600 pixel view.
        float startY = svVec2.y / 20;
        for (int i = Mathf.RoundToInt(startY); i < fileList.Count && i < startY + 31; i++) {

            if (GUI.Button(new Rect(0, (i) * 20, 300, 20), fileList[i].Name)) {

                Debug.Log(fileList[i].Name);
                // The asset name is the file name without .assetbundle.
                StartCoroutine(LoadAsset("file://" + fileList[i].FullName, fileList[i].Name.Replace(".assetbundle", string.Empty)));
            }
        }
        GUI.EndScrollView();

    }

    private IEnumerator LoadAsset(string url, string fname) {
        
        WWW www = new WWW(url);
        yield return www;

        if (www.isDone == true) {
            Debug.Log(url + " err : " + www.bytesDownloaded + " name: " + fname);
            AssetBundle ab = www.assetBundle;

            if (go != null) {
                Destroy(go);
            }
            go = GameObject.Instantiate(ab.Load(fname)) as GameObject;
            go.transform.parent = this.transform.parent;

            // Unload(false) releases the bundle but keeps the loaded asset and its instance.
            ab.Unload(false);
        }
    }
}
