namespace Alvilix.MivaLiaClient.ECWS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://mivalia.alvilix.cz/")]
    public enum BodyCode {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        City,
        
        /// <remarks/>
        Suburban,
        
        /// <remarks/>
        Coach,
        
        /// <remarks/>
        Hatchback,
        
        /// <remarks/>
        Liftback,
        
        /// <remarks/>
        Sedan,
        
        /// <remarks/>
        Limusine,
        
        /// <remarks/>
        Cabrio,
        
        /// <remarks/>
        Coupe,
        
        /// <remarks/>
        Combi,
        
        /// <remarks/>
        VAN,
        
        /// <remarks/>
        MPV,
        
        /// <remarks/>
        SUV,
        
        /// <remarks/>
        House,
        
        /// <remarks/>
        DropSide,
        
        /// <remarks/>
        Hooper,
        
        /// <remarks/>
        Case,
        
        /// <remarks/>
        Isotherm,
        
        /// <remarks/>
        Tanker,
        
        /// <remarks/>
        PickUp,
        
        /// <remarks/>
        Crane,
        
        /// <remarks/>
        BumpPass,
        
        /// <remarks/>
        Bulldozer,
        
        /// <remarks/>
        Cutter,
        
        /// <remarks/>
        Harvester,
        
        /// <remarks/>
        WheelLoader,
        
        /// <remarks/>
        BeltLoader,
        
        /// <remarks/>
        WheelExcavator,
        
        /// <remarks/>
        MiniExcavator,
        
        /// <remarks/>
        BeltExcavator,
        
        /// <remarks/>
        Tractor,
        
        /// <remarks/>
        Roller,
        
        /// <remarks/>
        HighLiftTruck,
        
        /// <remarks/>
        Moped,
        
        /// <remarks/>
        Scooter,
        
        /// <remarks/>
        Minibike,
        
        /// <remarks/>
        RoadTravel,
        
        /// <remarks/>
        RoadSport,
        
        /// <remarks/>
        RoadEnduro,
        
        /// <remarks/>
        SportEnduro,
        
        /// <remarks/>
        Cross,
        
        /// <remarks/>
        Chopper,
        
        /// <remarks/>
        FourWheel,
        
        /// <remarks/>
        Truck,
        
        /// <remarks/>
        SpecialExtension,
        
        /// <remarks/>
        WheelFrame,
        
        /// <remarks/>
        Useful,
        
        /// <remarks/>
        MiniBus,
        
        /// <remarks/>
        Sanitary,
        
        /// <remarks/>
        Fire,
        
        /// <remarks/>
        Terain,
        
        /// <remarks/>
        Forest,
        
        /// <remarks/>
        Stock,
        
        /// <remarks/>
        Build,
        
        /// <remarks/>
        Agro,
        
        /// <remarks/>
        Nakedbike,
        
        /// <remarks/>
        Offroad,
        
        /// <remarks/>
        Wagon,
        
        /// <remarks/>
        Frozen,
        
        /// <remarks/>
        Crane2,
        
        /// <remarks/>
        Mixer,
        
        /// <remarks/>
        CaseFrozen,
        
        /// <remarks/>
        Alcove,
        
        /// <remarks/>
        Integrated,
        
        /// <remarks/>
        HouseCar,
        
        /// <remarks/>
        ItegratedHalf,
        
        /// <remarks/>
        ChildMoto,
        
        /// <remarks/>
        Pitbike,
        
        /// <remarks/>
        ScotterSnow,
        
        /// <remarks/>
        ScotterWater,
        
        /// <remarks/>
        Supermoto,
        
        /// <remarks/>
        Tricar,
        
        /// <remarks/>
        Container,
        
        /// <remarks/>
        Tank,
        
        /// <remarks/>
        TimidTrail,
        
        /// <remarks/>
        Deck,
        
        /// <remarks/>
        DeckWithTimid,
        
        /// <remarks/>
        DropFrameTrailer,
        
        /// <remarks/>
        WorkDeck,
        
        /// <remarks/>
        SaleCaravan,
        
        /// <remarks/>
        WoodTransporter,
        
        /// <remarks/>
        Silo,
        
        /// <remarks/>
        TippingTrailer,
        
        /// <remarks/>
        Special,
        
        /// <remarks/>
        Trailer,
        
        /// <remarks/>
        ThreesideTippingLory,
        
        /// <remarks/>
        BulkCargoTrailer,
        
        /// <remarks/>
        HorseTrailer,
        
        /// <remarks/>
        ShipTrailer,
        
        /// <remarks/>
        MotorbikeTrailer,
        
        /// <remarks/>
        CarTrailer,
        
        /// <remarks/>
        TippingLory,
        
        /// <remarks/>
        Plateau,
        
        /// <remarks/>
        TrailerWithTidding,
        
        /// <remarks/>
        FourWayHighLiftTruck,
        
        /// <remarks/>
        SideHighLiftTruck,
        
        /// <remarks/>
        FrontHighLiftTruck,
        
        /// <remarks/>
        HybridHighLiftTruck,
        
        /// <remarks/>
        ContainerHighLiftTruck,
        
        /// <remarks/>
        ManipulationTechnics,
        
        /// <remarks/>
        LowLiftTruck,
        
        /// <remarks/>
        HandDriveHighLiftTruck,
        
        /// <remarks/>
        TerrainHighLiftTruck,
        
        /// <remarks/>
        WeightHighLiftTruck,
        
        /// <remarks/>
        Compressor,
        
        /// <remarks/>
        HighLiftTruckWithTelescope,
        
        /// <remarks/>
        HighLiftTruckWithTelescopicStick,
        
        /// <remarks/>
        ElectricalGenerator,
        
        /// <remarks/>
        AsphaltCutter,
        
        /// <remarks/>
        Minibagr,
        
        /// <remarks/>
        VibrationMachine,
        
        /// <remarks/>
        DrollingMachine,
        
        /// <remarks/>
        Packers,
        
        /// <remarks/>
        CambridgeRoller,
        
        /// <remarks/>
        Breaker,
        
        /// <remarks/>
        PunningMachine,
        
        /// <remarks/>
        ThreePointBody,
        
        /// <remarks/>
        WoodCutter,
        
        /// <remarks/>
        Presser,
        
        /// <remarks/>
        GrassFieldGateway,
        
        /// <remarks/>
        SmallTractor,
        
        /// <remarks/>
        Manipulator,
        
        /// <remarks/>
        MulchLayingMachine,
        
        /// <remarks/>
        Turner,
        
        /// <remarks/>
        Loader,
        
        /// <remarks/>
        LandPreparing,
        
        /// <remarks/>
        Sower,
        
        /// <remarks/>
        SelfpickingMachine,
        
        /// <remarks/>
        SowingMachine,
        
        /// <remarks/>
        HeymakingMachine,
        
        /// <remarks/>
        GardenTechnic,
        
        /// <remarks/>
        Harvester2,
    }
}
