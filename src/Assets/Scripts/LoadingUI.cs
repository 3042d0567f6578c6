/*
 * Loading screen that, after Start initialises the UI manager, asynchronously creates the main
 * menu window and then runs a version check and update, clearing isLoading through NextScene when
 * that finishes; if the menu fails to load it calls ResManager.Init instead.
 */
using System;
using StarkMini;
using UnityEngine;
using UnityEngine.UI;

public class LoadingUI : BaseWindow
{
    private LoadTaskList loadList;
    private float percent;
    private Image ui_progressbar;
    private Text ui_progress_text;




    void Awake()
    {
        loadList = new LoadTaskList();
        percent = 0f;
    }
    void Start()
    {
        UIManager.instance.Init();
        DownloadAssets();
    }
    void Update()
    {
    }

    private async void DownloadAssets()
    {
        bool result = await BaseWindow.CreateWindowAsync<UIMenu>("UIMenu");
        if (result)
        {
            // Set before the check starts so the completion callback is already in place.
            loadList.FinishedCallback = NextScene;
            loadList.CheckVersionThenUpdate();
        }
        else
        {
            //启动界面加载失败就重启
            Debug.Log("启动界面加载失败");
            ResManager.Init();
        }

    }

    private void NextScene()
    {
        isLoading = false;
    }
}
