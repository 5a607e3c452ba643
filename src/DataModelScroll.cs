/*
 * Pairs an RData reference with an untyped info object, and can be built empty, from both values,
 * or as a copy of another instance.
 */
using UnityEngine;
using FrimaEngine;

public class DataModelScroll
{
    public RData m_PanelScrollRef;
    public object m_InfoModel;

    public DataModelScroll()
    {
        m_PanelScrollRef = null;
        m_InfoModel = null;
    }

    public DataModelScroll(RData a_RData, object a_InfoModel)
    {
        m_PanelScrollRef = a_RData;
        m_InfoModel = a_InfoModel;
    }

    public DataModelScroll(DataModelScroll a_DataModelScroll)
    {
        // Only the references are copied, so both instances share the same objects.
        m_PanelScrollRef = a_DataModelScroll.m_PanelScrollRef;
        m_InfoModel = a_DataModelScroll.m_InfoModel;
    }
}
