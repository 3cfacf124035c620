using System.Collections.Generic;

/// <summary>
/// The player's resources and stacks (parts, materials, function items), filled from the login
/// message and kept up to date by rewards.
/// </summary>
public class LocalPlayerRes
{
    public int Coin;
    public int Food;
    public int Hammer;
    public int Money;
    public int Point;
    public int Strength;
    public int Person;
    public int MaxLeaderNum;
    public int Wood;
    public int Iron;
    public int ReservesNum;
    public int BoxKey;
    public int FriendShipNum;
    public int ArenaStone;
    public int ArenaSoul;
    public List<Msg.Part> m_DebrisList = new List<Msg.Part>();
    public List<Msg.Material> m_MaterialsList = new List<Msg.Material>();
    public List<Msg.FunctionsItem> m_FunctionsItemList = new List<Msg.FunctionsItem>();

    public void ConvertMsgPlayerResToLocalPlayerRes(Msg.PlayerRes res)
    {
        Coin = res.Coin;
        Food = res.Food;
        Hammer = res.Hammer;
        Money = res.Money;
        Point = res.PositionsIntegral;
        Strength = res.Strength;
        Person = res.Person;
        MaxLeaderNum = res.MaxLeaderNum;
        Wood = res.CountryWarWoodNum;
        Iron = res.CountryWarOreNum;
        ReservesNum = res.CountrywarReservesNum;
        BoxKey = res.BoxKey;
        FriendShipNum = res.FriendPoint;
    }

    /// <summary>
    /// A reward carries the new total of a part: it replaces the stack with the same Id, or is
    /// appended.
    /// </summary>
    public void SetMsgDebris(Msg.Part part)
    {
        if (part == null)
        {
            return;
        }
        for (int i = 0; i < m_DebrisList.Count; i++)
        {
            if (m_DebrisList[i].Id == part.Id)
            {
                m_DebrisList[i] = part;
                return;
            }
        }
        m_DebrisList.Add(part);
    }

    /// <summary>
    /// An item gained adds its Num to the stack with the same Id, or is appended.
    /// </summary>
    public void AddDebris(Msg.Part part)
    {
        if (part == null)
        {
            return;
        }
        for (int i = 0; i < m_DebrisList.Count; i++)
        {
            if (m_DebrisList[i].Id == part.Id)
            {
                m_DebrisList[i].Num += part.Num;
                return;
            }
        }
        m_DebrisList.Add(part);
    }

    public int GetDebrisNum(int id)
    {
        for (int i = 0; i < m_DebrisList.Count; i++)
        {
            if (m_DebrisList[i].Id == id)
            {
                return m_DebrisList[i].Num;
            }
        }
        return 0;
    }

    /// <summary>
    /// Like SetMsgDebris: the message's Num is the new total.
    /// </summary>
    public void SetMaterial(Msg.Material material)
    {
        if (material == null)
        {
            return;
        }
        for (int i = 0; i < m_MaterialsList.Count; i++)
        {
            if (m_MaterialsList[i].Id == material.Id)
            {
                m_MaterialsList[i] = material;
                return;
            }
        }
        m_MaterialsList.Add(material);
    }

    /// <summary>
    /// Like AddDebris: the message's Num is added to the stack.
    /// </summary>
    public void AddMaterial(Msg.Material material)
    {
        if (material == null)
        {
            return;
        }
        for (int i = 0; i < m_MaterialsList.Count; i++)
        {
            if (m_MaterialsList[i].Id == material.Id)
            {
                m_MaterialsList[i].Num += material.Num;
                return;
            }
        }
        m_MaterialsList.Add(material);
    }

    public int GetMaterialNum(int id)
    {
        for (int i = 0; i < m_MaterialsList.Count; i++)
        {
            if (m_MaterialsList[i].Id == id)
            {
                return m_MaterialsList[i].Num;
            }
        }
        return 0;
    }

    /// <summary>
    /// The message's Num is the new total; it replaces the item with the same Id, or is appended.
    /// </summary>
    public void SetFunctionsItem(Msg.FunctionsItem item)
    {
        if (item == null)
        {
            return;
        }
        for (int i = 0; i < m_FunctionsItemList.Count; i++)
        {
            if (m_FunctionsItemList[i].Id == item.Id)
            {
                m_FunctionsItemList[i] = item;
                return;
            }
        }
        m_FunctionsItemList.Add(item);
    }

    /// <summary>
    /// A cost carries what was spent: its Money and each material's Num are taken off.
    /// </summary>
    public void OnAnalysisCost(Msg.Cost cost)
    {
        if (cost == null)
        {
            return;
        }
        Money -= cost.Money;
        if (cost.Materials != null)
        {
            for (int i = 0; i < cost.Materials.Count; i++)
            {
                AddMaterial(new Msg.Material { Id = cost.Materials[i].Id, Num = -cost.Materials[i].Num });
            }
        }
    }

    /// <summary>
    /// The strength cap that the overview shows after the strength: default_value row 3's value.
    /// </summary>
    public int GetMaxStrenth()
    {
        TDStruct.default_value row = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(3);
        return row == null ? 0 : row.value;
    }
}
