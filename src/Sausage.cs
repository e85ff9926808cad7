/*
 * Food item with the IFood marker; all behaviour comes from Food.
 */
using UnityEngine;

public class Sausage : Food, IFood
{
    public void I_Food() {}
}
