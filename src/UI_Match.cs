/*
 * Runs the match-waiting window. When it is shown, it writes one room member's name, starts a
 * coroutine that cycles map sprites and awaits a three-second countdown. The countdown then sets
 * isMatchDone, stops all coroutines and shows the chosen map in the top image. The coroutine and
 * the countdown share isMatchDone and mapRandomNum. Helpers count players up on a text and pick a
 * random name that no room member holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UI_Match : BaseWindow
{
    // 用于显示名字的文本组件
    [SerializeField] private Text ui_name_text;
    [SerializeField] private Text ui_num_text;
    // 用于显示顶部地图图标的图片组件
    [SerializeField] private Image ui_top_map_img;
    // 用于容纳精灵预制件的对象
    [SerializeField] private Transform ui_sprite_holder;
    // 用于显示背景地图的对象
    [SerializeField] private Transform ui_back_maps;

    private bool isMatchDone = false;
    private int mapRandomNum;

    private void Awake()
    {
    }

    // 显示窗口的方法
    public override void OnShow()
    {
        base.OnShow();
        // DoMatchThing starts ScrollMaps before awaiting MatchMap. The coroutine sets mapRandomNum
        // before its first yield, so the index is ready when MatchMap reads it.
        DoMatchThing();
    }

    

    // 执行匹配操作
    async void DoMatchThing()
    {
        // 获取玩家名字
        if(VXPlayerEx.Instance.curRoom.Role!=RoleType.RoleGhost)
            ui_name_text.text = VXPlayerEx.Instance.curRoom.GetUser(0).Name;
        else
            ui_name_text.text = VXPlayerEx.Instance.curRoom.GetUser(1).Name;
        // 滚动地图
        StartCoroutine(ScrollMaps());
        // 匹配地图
        await MatchMap();
    }

    // 滚动地图
    IEnumerator ScrollMaps()
    {
        // 获取精灵预制件
        GameObject sprite = ui_sprite_holder.GetChild(0).gameObject;

        // 获取所有地图
        List<Sprite> maps = SystemManager.Instance.MapSprites;

        int maxMapNum = maps.Count;
        int i = 0;
        Transform curMap = null;
        // This random start index is replaced by a fixed one for any level up to 20.
        mapRandomNum = UnityEngine.Random.Range( 0, maxMapNum );

        //随机生成的地图图片 与 预制体 对象 建立联系
        ui_sprite_holder.GetComponent<ScrollMapImgManager>().sprites = maps;

        //判定地图的类型
        int levelID = GameData.inst.data.level + 1;
        // levelID is the saved level plus one, and a boundary value goes to the first branch it
        // matches: 5 gives 0, 10 gives 8, 15 gives 14 and 20 gives 20. Above 20 the random index
        // stays. Index 20 needs at least 21 sprites.
        if (levelID <= 5)
        {
            mapRandomNum = 0;
        }
        else if (levelID >= 5 && levelID <= 10)
        {
            mapRandomNum = 8;
        }
        else if (levelID >= 10 && levelID <= 15)
        {
            mapRandomNum = 14;
        }
        else if (levelID >= 15 && levelID <= 20)
        {
            mapRandomNum = 20;
        }

        //选择顶部地图对象
        ui_top_map_img.sprite = maps[mapRandomNum];

        //地图滚动影子效果
        while (!isMatchDone)
        {
            //将精灵的 SpiritMapRenderer 中的 Sprite 属性设置为随机选择的索引位置的地图图片。
            sprite.GetComponent<Image>().sprite = maps[(mapRandomNum + i) % maxMapNum];
           
            //当前地图对象等于  背景地图对象 的子对象.  i%3 确保了循环滚动，使得不会查询的地图对象的索引
            curMap = ui_back_maps.GetChild((i % 3));

            //并将其位置设置为 ui_sprite_holder 的子对象 0 的位置，实现了地图滚动的效果。
            curMap.position = ui_sprite_holder.GetChild(0).position;

            // i keeps rising. Taking it modulo the sprite count and modulo 3 wraps both indices,
            // so ui_back_maps needs at least three children.
            i++;
            // Waits 0.02 seconds of scaled time, which gives about 50 steps per second.
            yield return new WaitForSeconds(1f / 50);
        }
    }

    async Task MatchMap()
    {
        // 获取所有地图
        List<Sprite> maps = SystemManager.Instance.MapSprites;
        float target_time = 3;
        // Subtracts each frame's deltaTime and yields until three seconds have passed.
        while (target_time > 0)
        {
            target_time -= Time.deltaTime;
            await Task.Yield();
        }
        // 动画结束，停止滚动地图
        isMatchDone = true;
        // 停止所有协程，包括滚动地图的协程
        StopAllCoroutines();

        // 顶部显示匹配到的地图
        ui_top_map_img.sprite = maps[mapRandomNum];
        ui_top_map_img.enabled = true;
    }

    // 统计玩家人数
    async Task CountPlayerNum()
    {
        int maxNum = VXPlayerEx.Instance.curRoom.GetUserCount();
        int curNum = 0;
        // With maxNum 3 it writes 1/3, 2/3 and 3/3 about 200 ms apart. With maxNum 0 it writes
        // nothing.
        while (curNum < maxNum)
        {
            curNum++;
            ui_num_text.text = curNum + "/" + maxNum;
            await Task.Delay(200);
        }
    }

    // 如果有人正在随机，则保证每个人的名字不一样
    private string GetRandomName()
    {
        // 获取所有已有玩家的名字
        List<string> names = new List<string>();
        for (int i = 0; i < VXPlayerEx.Instance.curRoom.GetUserCount(); ++i)
        {
            names.Add(VXPlayerEx.Instance.curRoom.GetUser(i).Name);
        }

        string ranName = RandomNameManager.GetRandomName();
        // 如果已存在随机的名字
        while (true)
        {
            // Draws again until the name differs from every current member's name.
            if (names.Contains(ranName))
            {
                ranName = RandomNameManager.GetRandomName();
            }
            else
            {
                break;
            }
        }

        return ranName;
    }

    // 销毁窗口时的清理操作
    void OnDestroy()
    {
        // 恢复时间流速
        Time.timeScale = 1f;
    }

    //下一个场景
    void NextScene()
    {
        // 加载游戏场景
        SceneManager.Instance.ChangeScene(SceneConst.GAME_SCENE);
    }
}
