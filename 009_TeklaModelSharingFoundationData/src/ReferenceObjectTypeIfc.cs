namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Ifc types of supported objects from a Ifc file.
    /// </summary>
    /// <remarks>
    /// All possible types are not necessarily supported. Used only for the supported objects.
    /// You can check the supported Ifc types from IfcReader.GetReferenceObjectsFromEntity or
    /// IfcReader.GetReferenceObjectTypeString
    /// </remarks>
    public enum ReferenceObjectTypeIfc
    {
        /// <summary>
        /// Invalid type.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Product.
        /// </summary>
        Product,

        /// <summary>
        /// Ifc Annotation.
        /// </summary>
        Annotation,

        /// <summary>
        /// Element.
        /// </summary>
        Element,

        /// <summary>
        /// Building element.
        /// </summary>
        BuildingElement,

        /// <summary>
        /// Beam.
        /// </summary>
        Beam,

        /// <summary>
        /// Building element component.
        /// </summary>
        BuildingElementComponent,
        
        /// <summary>
        /// Building element part.
        /// </summary>
        BuildingElementPart,

        /// <summary>
        /// Reinforcing element.
        /// </summary>
        ReinforcingElement,

        /// <summary>
        /// Reinforcing bar.
        /// </summary>
        ReinforcingBar,

        /// <summary>
        /// Reinforcing mesh.
        /// </summary>
        ReinforcingMesh,

        /// <summary>
        /// Tendon.
        /// </summary>
        Tendon,

        /// <summary>
        /// Tendon anchor.
        /// </summary>
        TendonAnchor,

        /// <summary>
        /// Building element proxy.
        /// </summary>
        BuildingElementProxy,

        /// <summary>
        /// Column.
        /// </summary>
        Column,

        /// <summary>
        /// Covering.
        /// </summary>
        Covering,

        /// <summary>
        /// Curtain wall.
        /// </summary>
        CurtainWall,

        /// <summary>
        /// Door.
        /// </summary>
        Door,

        /// <summary>
        /// Footing.
        /// </summary>
        Footing,

        /// <summary>
        /// Member.
        /// </summary>
        Member,

        /// <summary>
        /// Pile.
        /// </summary>
        Pile,

        /// <summary>
        /// Plate.
        /// </summary>
        Plate,

        /// <summary>
        /// Railing.
        /// </summary>
        Railing,

        /// <summary>
        /// Ramp.
        /// </summary>
        Ramp,

        /// <summary>
        /// Ramp flight.
        /// </summary>
        RampFlight,

        /// <summary>
        /// Roof.
        /// </summary>
        Roof,

        /// <summary>
        /// Slab.
        /// </summary>
        Slab,

        /// <summary>
        /// Stair.
        /// </summary>
        Stair,

        /// <summary>
        /// Stair flight.
        /// </summary>
        StairFlight,

        /// <summary>
        /// Wall.
        /// </summary>
        Wall,

        /// <summary>
        /// Wall standard case.
        /// </summary>
        WallStandardCase,

        /// <summary>
        /// Window.
        /// </summary>
        Window,

        /// <summary>
        /// Distribution element.
        /// </summary>
        DistributionElement,

        /// <summary>
        /// Distribution control element.
        /// </summary>
        DistributionControlElement,

        /// <summary>
        /// Distribution flow element.
        /// </summary>
        DistributionFlowElement,

        /// <summary>
        /// Distribution chamber element.
        /// </summary>
        DistributionChamberElement,

        /// <summary>
        /// Energy conversion device.
        /// </summary>
        EnergyConversionDevice,

        /// <summary>
        /// Flow controller.
        /// </summary>
        FlowController,

        /// <summary>
        /// Electric distribution point.
        /// </summary>
        ElectricDistributionPoint,

        /// <summary>
        /// Flow fitting.
        /// </summary>
        FlowFitting,

        /// <summary>
        /// Flow moving device.
        /// </summary>
        FlowMovingDevice,

        /// <summary>
        /// Flow segment.
        /// </summary>
        FlowSegment,

        /// <summary>
        /// Flow storage device.
        /// </summary>
        FlowStorageDevice,

        /// <summary>
        /// Flow terminal.
        /// </summary>
        FlowTerminal,

        /// <summary>
        /// Flow treatment device.
        /// </summary>
        FlowTreatmentDevice,

        /// <summary>
        /// Electrical element.
        /// </summary>
        ElectricalElement,

        /// <summary>
        /// Element assembly.
        /// </summary>
        ElementAssembly,

        /// <summary>
        /// Element component.
        /// </summary>
        ElementComponent,

        /// <summary>
        /// Discrete accessory.
        /// </summary>
        DiscreteAccessory,

        /// <summary>
        /// Fastener.
        /// </summary>
        Fastener,

        /// <summary>
        /// Mechanical fastener.
        /// </summary>
        MechanicalFastener,

        /// <summary>
        /// Equipment element.
        /// </summary>
        EquipmentElement,
        
        /// <summary>
        /// Feature element.
        /// </summary>
        FeatureElement,

        /// <summary>
        /// Feature element addition.
        /// </summary>
        FeatureElementAddition,

        /// <summary>
        /// Projection element.
        /// </summary>
        ProjectionElement,

        /// <summary>
        /// Feature element subtraction.
        /// </summary>
        FeatureElementSubtraction,

        /// <summary>
        /// Edge feature.
        /// </summary>
        EdgeFeature,

        /// <summary>
        /// Chamfer edge feature.
        /// </summary>
        ChamferEdgeFeature,

        /// <summary>
        /// Rounded edge feature.
        /// </summary>
        RoundedEdgeFeature,

        /// <summary>
        /// Opening element.
        /// </summary>
        OpeningElement,

        /// <summary>
        /// Furnishing element.
        /// </summary>
        FurnishingElement,

        /// <summary>
        /// Transport element.
        /// </summary>
        TransportElement,

        /// <summary>
        /// Virtual element.
        /// </summary>
        VirtualElement,

        /// <summary>
        /// Grid.
        /// </summary>
        Grid,

        /// <summary>
        /// Port.
        /// </summary>
        Port,

        /// <summary>
        /// Distribution port.
        /// </summary>
        DistributionPort,

        /// <summary>
        /// Proxy.
        /// </summary>
        Proxy,

        /// <summary>
        /// Spatial structure element.
        /// </summary>
        SpatialStructureElement,

        /// <summary>
        /// Building.
        /// </summary>
        Building,

        /// <summary>
        /// Building storey.
        /// </summary>
        BuildingStorey,

        /// <summary>
        /// Site.
        /// </summary>
        Site,
        
        /// <summary>
        /// Space.
        /// </summary>
        Space,

        /// <summary>
        /// Structural activity.
        /// </summary>
        StructuralActivity,

        /// <summary>
        /// Structural action.
        /// </summary>
        StructuralAction,

        /// <summary>
        /// Structural linear action.
        /// </summary>
        StructuralLinearAction,

        /// <summary>
        /// Structural linear action varying.
        /// </summary>
        StructuralLinearActionVarying,

        /// <summary>
        /// Structural planar action.
        /// </summary>
        StructuralPlanarAction,

        /// <summary>
        /// Structural planar action varying.
        /// </summary>
        StructuralPlanarActionVarying,

        /// <summary>
        /// Structural point action.
        /// </summary>
        StructuralPointAction,

        /// <summary>
        /// Structural reaction.
        /// </summary>
        StructuralReaction,

        /// <summary>
        /// Structural point reaction.
        /// </summary>
        StructuralPointReaction,

        /// <summary>
        /// Structural item.
        /// </summary>
        StructuralItem,

        /// <summary>
        /// Structural connection.
        /// </summary>
        StructuralConnection,

        /// <summary>
        /// Structural curve connection.
        /// </summary>
        StructuralCurveConnection,

        /// <summary>
        /// Structural point connection.
        /// </summary>
        StructuralPointConnection,

        /// <summary>
        /// Structural surface connection.
        /// </summary>
        StructuralSurfaceConnection,

        /// <summary>
        /// Structural member.
        /// </summary>
        StructuralMember,

        /// <summary>
        /// Structural curve member.
        /// </summary>
        StructuralCurveMember,

        /// <summary>
        /// Structural curve member varying.
        /// </summary>
        StructuralCurveMemberVarying,

        /// <summary>
        /// Structural surface member.
        /// </summary>
        StructuralSurfaceMember,

        /// <summary>
        /// Structural surface member varying.
        /// </summary>
        StructuralSurfaceMemberVarying,

        /// <summary>
        /// Project.
        /// </summary>
        Project,

        /// <summary>
        /// Group.
        /// </summary>
        Group,

        /// <summary>
        /// System.
        /// </summary>
        System,

        /// <summary>
        /// Zone.
        /// </summary>
        Zone,

        /// <summary>
        /// Electric circuit.
        /// </summary>
        ElectricalCircuit
    }
}
