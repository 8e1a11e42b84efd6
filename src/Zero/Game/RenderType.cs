namespace Zero.Game
{
    /// <summary>
    /// Kinds of render. RenderShelter keys its table by the first four (0..3) and loops over them;
    /// RenderShelter.AddRender stores the kind in BaseRender.mgr, and AnimCtrl reads 1 and 2 there.
    /// </summary>
    public enum RenderType
    {
        BaseRender = 0,
        RoleRender = 1,
        ModelRender = 2,
        TriggerRender = 3,
        AllRender = 4,
        DummyRender = 5,
    }
}
