/// <summary>
/// Type of BulletManager.m_Pompe; nothing creates or reads one yet.
/// </summary>
public class MasterPumpAI
{
}
