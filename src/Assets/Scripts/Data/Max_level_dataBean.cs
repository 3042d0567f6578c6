/*
 * Holds one record that pairs an integer id and a name with an integer maximum level value.
 */
using UnityEngine;

public class Max_level_dataBean : IDataBean
{
    private int id;
    private string name;
    private int maxlevel;
    public int Id { get => id; set => id = value; }
    public string Name { get => name; set => name = value; }
    public int Maxlevel { get => maxlevel; set => maxlevel = value; }
}
