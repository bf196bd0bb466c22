/*
 * ComponentObject pairs a Type with a native interface pointer so the two can be kept in a list
 * and shown by display name; ListOfComponents is an ArrayList that also keeps a selected type
 * name.
 */
using System;
using System.Collections;

unsafe class ComponentObject
{
	Type m_pCommInterfaceType;
	CCommInterface * m_pCommInterface;

	public ComponentObject(Type pCommInterfaceType, CCommInterface* pCommInterface)
	{
		m_pCommInterfaceType = pCommInterfaceType;
		m_pCommInterface = pCommInterface;
	}
	~ComponentObject()
	{
	}

	/// <summary>
	/// The new modifier hides object.GetType: calls through a ComponentObject reference return the
	/// stored Type, but calls through an object reference still return ComponentObject.
	/// </summary>
	public new Type GetType()
	{
		return m_pCommInterfaceType;
	}
	public CCommInterface* GetInterface()
	{
		return m_pCommInterface;
	}

	/// <summary>
	/// The list box shows the component by its display name.
	/// </summary>
	public override String ToString()
	{
		// Finds the managed wrapper through Module.GetCommInterface, at an offset from the native
		// pointer, and returns its display name.
		return Module.GetCommInterface((CommInterfaceHandle*)((nint)m_pCommInterface + 4)).GetDisplayName();
	}
}
class ListOfComponents : ArrayList
{
	/// <summary>
	/// Kept apart from the list items; nothing checks that it matches any element.
	/// </summary>
	String m_pstrSelectedTypeName;

	public ListOfComponents() 
	{
	}
	~ListOfComponents() {}

	public void SetSelectedTypeName(String pstrSelectedTypeName)
	{
		m_pstrSelectedTypeName = pstrSelectedTypeName;

	}
	public String GetSelectedTypeName()
	{
		return m_pstrSelectedTypeName;
	}

}
