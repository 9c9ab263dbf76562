using System.ComponentModel;

namespace Eldanix.Schema.IFC
{
   /// <summary>
   /// List of standard tasks that may be carried out as part of the construction process.
   /// </summary>
   public enum IfcTaskTypeEnum
   {
      /// <summary>
      /// Transportation or delivery of something.  
      ///
      /// 4D: target product moves from assigned source location.
      /// </summary>
      [Description("Transportation or delivery of something.  \r\n\r\n4D: target product moves from assigned source location.")]
      LOGISTIC = 0x101,

      /// <summary>
      /// Constructing or building something.  
      ///
      /// 4D: target product is composed.
      /// </summary>
      [Description("Constructing or building something.  \r\n\r\n4D: target product is composed.")]
      CONSTRUCTION = 0x102,

      /// <summary>
      /// Installing something.  
      ///
      /// 4D: target product is placed.
      /// </summary>
      [Description("Installing something.  \r\n\r\n4D: target product is placed.")]
      INSTALLATION = 0x103,

      /// <summary>
      /// Attendance or waiting on other things happening.  
      ///
      /// 4D: no effect.
      /// </summary>
      [Description("Attendance or waiting on other things happening.  \r\n\r\n4D: no effect.")]
      ATTENDANCE = 0x201,

      /// <summary>
      /// Bringing something to an 'as-new' state.  
      ///
      /// 4D: target product is altered.
      /// </summary>
      [Description("Bringing something to an 'as-new' state.  \r\n\r\n4D: target product is altered.")]
      RENOVATION = 0x202,

      /// <summary>
      /// Keeping something in good working order.  
      ///
      /// 4D: target product is altered.
      /// </summary>
      [Description("Keeping something in good working order.  \r\n\r\n4D: target product is altered.")]
      MAINTENANCE = 0x203,

      /// <summary>
      /// Taking something apart carefully so that it can be recycled or reused.  
      ///
      /// 4D: target product is decomposed into parts.
      /// </summary>
      [Description("Taking something apart carefully so that it can be recycled or reused.  \r\n\r\n4D: target product is decomposed into parts.")]
      DISMANTLE = 0x301,

      /// <summary>
      /// Demolishing or breaking down something.  
      ///
      /// 4D: target product is destroyed into waste.
      /// </summary>
      [Description("Demolishing or breaking down something.  \r\n\r\n4D: target product is destroyed into waste.")]
      DEMOLITION = 0x302,

      /// <summary>
      /// Disposing or getting rid of something.  
      ///
      /// 4D: target product is transported to waste.
      /// </summary>
      [Description("Disposing or getting rid of something.  \r\n\r\n4D: target product is transported to waste.")]
      DISPOSAL = 0x303,

      /// <summary>
      /// Moving things from one place to another.  
      ///
      /// 4D: target product (spatial location) is the destination of any assigned input products.
      /// </summary>
      [Description("Moving things from one place to another.  \r\n\r\n4D: target product (spatial location) is the destination of any assigned input products.")]
      MOVE = 0x401,
      /// <summary>
      /// Procedures undertaken to control or monitor the artifact.  
      ///
      /// 4D: no effect.
      /// </summary>
      [Description("Procedures undertaken to control or monitor the artifact.  \r\n\r\n4D: no effect.")]
      OPERATION = 0x402,
      /// <summary>
      /// Removal of an item from use and taking it from its place of use.  
      ///
      /// 4D: target product is unplaced.
      /// </summary>
      [Description("Removal of an item from use and taking it from its place of use.  \r\n\r\n4D: target product is unplaced.")]
      REMOVAL = 0x403,
      /// <summary>
      /// The named tasks use the high byte as a group and the low byte as the item within it. 0x1xx
      /// holds logistic, construction and installation. 0x2xx holds attendance, renovation and
      /// maintenance. 0x3xx holds dismantle, demolition and disposal. 0x4xx holds move, operation
      /// and removal. For example CONSTRUCTION is 0x102: group 1, item 2. A new task added to a
      /// group takes that group's next free low byte, such as 0x404. Each Description attribute
      /// repeats its summary text so it can be read through reflection at run time, so edit both
      /// together.
      /// </summary>
      USERDEFINED = -1,
      /// <summary>
      /// NOTDEFINED is 0, so an enum field never assigned holds NOTDEFINED rather than a real task.
      /// </summary>
      NOTDEFINED = 0
   }
}
