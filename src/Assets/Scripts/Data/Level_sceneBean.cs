/*
 * Holds one level scene record that pairs an integer id with a name string and a path string.
 */
using System.IO;
using UnityEngine;

public class Level_sceneBean : IDataBean
{
    private int id;
    private string name;
    private string path;

    public int Id { get => id; set => id = value; }
    public string Name { get => name; set => name = value; }
    public string Path { get => path; set => path = value; }
}
