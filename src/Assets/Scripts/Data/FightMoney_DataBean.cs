/*
 * Holds one row of fight reward data: an integer id, a ranking value and a gold amount.
 */
using UnityEngine;

public class FightMoney_DataBean : IDataBean
{
    private int id;
    private int rangking;
    private int gold;

    public int Id { get => id; set => id = value; }
    public int Rangking { get => rangking; set => rangking = value; }
    public int Gold { get => gold; set => gold = value; }
}
