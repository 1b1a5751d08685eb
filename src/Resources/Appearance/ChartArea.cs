#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Resources.Editor;
using System.Collections;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.Win.UltraWinChart;
using Infragistics.Collections;
using System.Runtime.InteropServices;
using Guid = System.Guid;

#endregion // Using directives

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// An object that defines the appearance of the X and Y axes for a chart.
	/// </summary>
	/// <remarks>
	/// There are four axes available, namely, X, Y, X2, and Y2.
	/// </remarks>
	[TypeConverter(typeof(ChartCollectionObjectConverter))]
    public class ChartArea : ChartAppearance, System.ICloneable
	{
		private AxisCollection			_Axes = null;
		private bool					_Visible = true;
		private Rectangle				_Bounds = Rectangle.Empty;
		private string					_Key = null;
		private MeasureType				_BoundsMeasureType = MeasureType.Pixels;
		private PaintElement			_PE = null;
		private PaintElement			_GridPE = null;
		private Rectangle				_InnerBounds = Rectangle.Empty;
		private BorderAppearance		_Border = null;

		/// <summary>
		/// Sets the <see cref="IChartComponent">IChartComponent</see>.
		/// </summary>
		/// <param name="component"><see cref="IChartComponent">IChartComponent</see></param>
        public override void SetComponent(IChartComponent component)
		{
			base.SetComponent( component );
			// Child appearances must share the component, or their own updates would go to a
			// different chart.
			this.Axes.SetComponent( component );
			this.Border.SetComponent( component );
			this.PE.SetComponent( component );
			this.GridPE.SetComponent( component );
		}

		/// <summary>
		/// Returns the key.
		/// </summary>
		/// <returns>The key.</returns>
		public override string ToString()
		{
			return this.Key;
		}

		/// <summary>
		/// Constructor for a ChartArea.
		/// </summary>
		public ChartArea( ) : this( null )
		{
		}

		/// <summary>
		/// Constructor for a ChartArea.
		/// </summary>
		/// <param name="chartComponent">The IChartComponent instance.</param>
		public ChartArea(IChartComponent chartComponent) : base( chartComponent )
		{
			this._Axes = new AxisCollection( chartComponent );
			this._PE = new PaintElement( this, "PE" );
			this._GridPE = new PaintElement( this, "GridPE" );
			// The grid paint element starts as None, so no grid box is drawn until its element
			// type is changed.
			this._GridPE.ElementType = PaintElementType.None;
			this._Border = new BorderAppearance( chartComponent );
		}

		/// <summary>
		/// The AxisCollection.
		/// </summary>
		/// <remarks>
		/// The <b>Axes</b> property contains an <see cref="AxisCollection"/> with items of type <see cref="AxisItem"/>.
		/// <p></p>
		/// </remarks>
		/// <value><p class="body">The <see cref="AxisItem"/> instance for this property.</p></value>
		/// <seealso cref="AxisItem"/>
		/// <seealso cref="AxisCollection"/>
		// We want all the child properties to be serializable.
		//
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_20053_9")]
		public AxisCollection Axes
		{
			get
			{
				return this._Axes;
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the collection should be serialized. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAxes( )
		{
			// Only a non-empty axis collection is written out.
			return null != this.Axes && this.Axes.Count > 0;
		}

		/// <summary>
		/// Clears the collection.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetAxes( )
		{
			this.Axes.Clear( );
		}
                				
		#region Key and Clone()

		// We want the key to be serializable.
		//
		/// <summary>
		/// The unique name that identifies the ChartArea.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_20053_10")]
		public string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				this._Key = value;

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Clones the ChartArea.
		/// </summary>
		/// <returns>The clone of the ChartArea.</returns>
		object ICloneable.Clone( )
		{
			return this.Clone( );
		}

		/// <summary>
		/// Clones the ChartArea.
		/// </summary>
		/// <returns>The clone of the ChartArea.</returns>
		public ChartArea Clone( )
		{
			// The clone shares the component. Every setter below raises the same update as a user
			// change would.
			ChartArea instance = new ChartArea( this.component );
			// Replacing the field skips the Axes collection created by the constructor in favour
			// of a copy of this area's axes.
			instance._Axes = this.Axes.Clone( );
			instance.Key = this.Key;
			instance.Bounds = new Rectangle( this.Bounds.Location, this.Bounds.Size );
			instance.BoundsMeasureType = this.BoundsMeasureType;
			instance.Border = this.Border.Clone();
			instance.PE = this.PE.Clone();
			instance.Visible = this.Visible;
			instance.GridPE = this.GridPE.Clone();

			return instance;
		}
		#endregion //Key and Clone()

		#region Visible
		/// <summary>
		/// Specifies whether this chart area is displayed.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.Attribute)]
		[LocalizedDescription("SR_20053_11")]
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				this._Visible = value;

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the collection should be serialized. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeVisible( )
		{
			// Visible defaults to true, so only false is written out.
			return ! this.Visible;
		}

		/// <summary>
		/// Resets the value of this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetVisible( )
		{
			this.Visible = true;
		}

        #endregion //Visible

        #region Bounds
        /// <summary>
		/// By default, the ChartArea covers the entire chart surface.
		/// With the <b>Bounds</b> property, you can specify how much of the chart surface is covered by the ChartArea.
		/// </summary>
		/// <remarks>
		/// If the <see cref="BoundsMeasureType"/> is set to <b>Pixels</b>, the <em>Bounds</em> property uses absolute pixel coordinates, and the <see cref="Rectangle"/> you create specifies the area of the ControlArea.
		/// If the <see cref="BoundsMeasureType"/> is set to <b>Percentage</b>, the <em>Bounds</em> property uses a relative percentage of the Control.
		/// In this case, the <see cref="Rectangle"/> consists of percentage of overall width and height specifying the size of the ControlArea.
		/// </remarks>
		/// <seealso cref="BoundsMeasureType"/>
		[LocalizedDescription("SR_20053_12")]
		public Rectangle Bounds
		{
			get
			{
				return this._Bounds;
			}
			set
			{
				this._Bounds = value;

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the collection should be serialized. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeBounds( )
		{
			// An empty rectangle means the area fills the whole border layer, so it is not
			// serialized.
			return this.Bounds != Rectangle.Empty;
		}

		/// <summary>
		/// Resets the value of this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetBounds( )
		{
			this.Bounds = Rectangle.Empty;
		}
		#endregion //Bounds
				
		#region BoundsMeasureType
		/// <summary>
		/// A system property that indicates how the <see cref="Bounds"/> of the ChartArea are measured.
		/// </summary>
		/// <remarks>
		/// The <see cref="Bounds"/> can be measured in absolute <see cref="MeasureType.Pixels"/> or relatively as <see cref="MeasureType.Percentage"/> of a non-resizable surface.
		/// </remarks>
		/// <seealso cref="Bounds"/>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
		[ PersistenceMode( PersistenceMode.Attribute ) ]
		[ LocalizedDescription("SR_20053_13") ]
		public MeasureType BoundsMeasureType
		{
			get
			{
				return this._BoundsMeasureType;
			}
			set
			{
				this._BoundsMeasureType = value;

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// Returns a boolean indicating whether the collection should be serialized. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeBoundsMeasureType( )
		{
			// Pixels is the default measure, so only Percentage is written out.
			return MeasureType.Pixels != this.BoundsMeasureType;
		}

		/// <summary>
		/// Resets the value of this property.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetBoundsMeasureType( )
		{
			this.BoundsMeasureType = MeasureType.Pixels;
		}
		#endregion //BoundsMeasureType
        
		/// <summary>
		/// A system wide property that controls the appearance of the ChartArea fill color and hatch style.
		/// </summary>
		// Specified the type converter.
		//
		[TypeConverter( typeof( PaintElementConverter ) )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_20053_14")]
		public PaintElement PE
		{
			get
			{
				return this._PE;
			}
			set
			{
				this._PE = value;

				// Set the parent appearance and parent property.
				//
				if ( null == this._PE.GetParentAppearance( ) )
				{
					this._PE.SetParentAppearance( this );
					this._PE.SetParentProperty( "PE" );
				}

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// A system wide property that controls the appearance of the major and minor grids of all ChartLayers in this ChartArea.
		/// </summary>
		// Specified the type converter.
		//
		[TypeConverter( typeof( PaintElementConverter ) )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("SR_20053_14")]
		public PaintElement GridPE
		{
			get
			{
				return this._GridPE;
			}
			set
			{
				this._GridPE = value;

				// Set the parent appearance and parent property.
				//
				if ( null == this._GridPE.GetParentAppearance( ) )
				{
					this._GridPE.SetParentAppearance( this );
					this._GridPE.SetParentProperty( "GridPE" );
				}

				UpdateAll( false, true );
			}
		}

		/// <summary>
		/// A system wide property that controls the appearance of the border drawn around the ChartArea.
		/// </summary>
		/// <remarks>
		/// By changing the <see cref="BorderAppearance.Style"/>, you can for example, make the border invisible.
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_20053_15")]
		public BorderAppearance Border
		{
			get
			{
				return this._Border;
			}
			set
			{
				this._Border = value;

				UpdateAll( false, true );
			}
		}

		#region InnerBounds
		/// <summary>
		/// Returns the actual bounds that a chart occupies leaving space for scrolling bar, labels, etc...
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public Rectangle InnerBounds
		{
			get
			{
				return this._InnerBounds;
			}
		}

		private void SetInnerBounds( Rectangle innerBounds )
		{
			this._InnerBounds = innerBounds;
		}
        #endregion //InnerBounds
				
        #region CorrectChartLayerBounds
        /// <summary>
        /// Sorts the layer's axes into X, X2, Y and Y2 slots by orientation. AxisY2 fills a Y or Y2
        /// slot only when AxisY has not already taken it.
        /// </summary>
        private Rectangle CorrectChartLayerBounds(Rectangle chartLayerBounds, ChartLayerAppearance layerApp)
		{
			AxisAppearance x_axis, y_axis, x2_axis, y2_axis;

			if ( layerApp.AxisX != null )
			{
                if (layerApp.AxisX.OrientationType == AxisNumber.X_Axis)
					x_axis = layerApp.AxisX;
				else
					x_axis = null;
                if (layerApp.AxisX.OrientationType == AxisNumber.X2_Axis)
					x2_axis = layerApp.AxisX;
				else
					x2_axis = null;
			}
			else
			{
				x2_axis = null;
				x_axis = null;			
			}

			if ( layerApp.AxisY != null )
			{
                if (layerApp.AxisY.OrientationType == AxisNumber.Y_Axis)
					y_axis = layerApp.AxisY;
				else
					y_axis = null;
                if (layerApp.AxisY.OrientationType == AxisNumber.Y2_Axis)
					y2_axis = layerApp.AxisY;
				else
					y2_axis = null;
			}
			else
			{
				y_axis = null;
				y2_axis = null;
			}
			
			if ( layerApp.AxisY2 != null )
			{
                if (y_axis == null && layerApp.AxisY2.OrientationType == AxisNumber.Y_Axis)
					y_axis = layerApp.AxisY2;
                if (y2_axis == null && layerApp.AxisY2.OrientationType == AxisNumber.Y2_Axis)
					y2_axis = layerApp.AxisY2;
			}

			return ChartCore.CorrectChartLayerBounds( chartLayerBounds, x_axis, y_axis,
				x2_axis, y2_axis );
		}
		#endregion //CorrectChartLayerBounds
				
        #region FillSceneGraph
        /// <summary>
		/// Fills in the <paramref name="scene"/> with all the drawing information for the ChartArea.
		/// </summary>
		/// <param name="scene">SceneGraph instance to fill in.</param>
		/// <param name="chartComponent">IChartComponent.</param>
		/// <param name="core">ChartCore.</param>
		public void FillSceneGraph(SceneGraph scene, IChartComponent chartComponent, 
			ChartCore core)
		{
			Rectangle outerBounds = core.GetBorderLayer( ).GetOuterBounds( );
			Rectangle bounds;
			if ( this.Bounds == Rectangle.Empty )
				bounds = outerBounds;
			else if ( this.BoundsMeasureType == MeasureType.Percentage )
			{
				// Percent bounds scale against the outer size. With an outer size of 800x600 and
				// Bounds of (10, 20, 50, 50), the result is (80, 120, 400, 300), truncated to int.
				int x = (int)( outerBounds.Width * ( this.Bounds.X * .01 ) );
				int y = (int)( outerBounds.Height * ( this.Bounds.Y * .01 ) );
				int w = (int)( outerBounds.Width * ( this.Bounds.Width * .01 ) );
				int h = (int)( outerBounds.Height * ( this.Bounds.Height * .01 ) );

				bounds = new Rectangle( x, y, w, h );
			}
			else
                bounds = this.Bounds;
			
			BorderLayer borderLayer = new BorderLayer( chartComponent, core );
			borderLayer.SetBackgroundColor(this.PE.Fill);
			// A null Key gives the path ".Border", because string concatenation treats null as
			// empty.
			borderLayer.Path = this.Key + ".Border";
			borderLayer.SetAppearance( this.Border );
			borderLayer.OuterBound = bounds;
			borderLayer.PE = this.PE;
			
			borderLayer.FillSceneGraph (scene);

			// From here on, bounds is the border's inner rectangle. clipBounds keeps it so each
			// layer's clip can be undone.
			bounds = borderLayer.GetInnerBounds( );
			Rectangle clipBounds = bounds;
			GraphicsContext graphicsContext = new GraphicsContext();
			graphicsContext.SetClipBounds(clipBounds, true);
			scene.Add(graphicsContext);
			
			// Since chart layers are going to be clipped based on the innerbounds we
			// should be adjusting the innerbounds to allow for the labels and other things. 
			// 
			bounds.Inflate( -10, -10 );			

			this.SetInnerBounds( bounds );

			// Correct the bounds of the chart layers by taking the axis extents into consideration.
			//
			int left = bounds.Left;
			int right = bounds.Right;
			int top = bounds.Top;
			int bottom = bounds.Bottom;

			// Hidden axes reserve no space. Where several axes share a side, the largest extent
			// wins. With a bottom of 500 and X extents of 30 and 50, bottom becomes 450.
			foreach ( AxisItem app in this.Axes )
			{
				if ( ! app.Visible )
					continue;
				
				switch ( app.OrientationType )
				{
					case AxisNumber.X_Axis :
						bottom = Math.Min( bottom, bounds.Bottom - app.Extent );
						break;
					case AxisNumber.X2_Axis :
						top = Math.Max( top, bounds.Top + app.Extent );
						break;
					case AxisNumber.Y_Axis :
						left = Math.Max( left, bounds.Left + app.Extent );
						break;
					case AxisNumber.Y2_Axis :
						right = Math.Min( right, bounds.Right - app.Extent );
						break;
				}
			}

			this.SetInnerBounds( new Rectangle( left, top, right - left, bottom - top ) );

			{
				// Draw the gridLayer first
				//
				if (this.GridPE != null && this.GridPE.ElementType !=  PaintElementType.None)
				{
					// The grid box is added before any layer, so layers draw over it.
					Box gridBox = new Box(InnerBounds);
					gridBox.PE = this.GridPE;
					scene.Add(gridBox);
				}

				CompositeChartAppearance chartAppearance = (CompositeChartAppearance)chartComponent.GetChartAppearance(ChartAppearanceTypes.Composite);
                ChartLayerCollection cLayers = chartAppearance.ChartLayers;

				// we need to go thru the list and find the associated ILayers
				//
				ChartLayerCollection layers = new ChartLayerCollection(chartComponent);
				foreach (ChartLayerAppearance app in cLayers)
				{
					// A chart layer is created for every composite layer, including those assigned
					// to other areas. Only this area's layers are collected.
					app.CreateChartLayer(chartComponent, core);
					if (app.ChartArea == this)
					{
						// Suppresses update notification while adding, then restores the caller's
						// previous setting rather than forcing it back on.
						bool fNoUpdate = layers.GetNoUpdate();
						layers.SetNoUpdate(true);
						layers.Add(app);
						layers.SetNoUpdate(fNoUpdate);
					}
				}

				// Cache the visible series of each layer, swapped where needed.
				//
				Hashtable visibleSeries = new Hashtable();

				foreach (ChartLayerAppearance app in layers)
				{
					// Swapped once and cached, so axis ranges and layer rendering see the same
					// data.
					SeriesCollection visibles = app.Series.GetVisibleSeries( );

					if ( app.SwapRowsAndColumns )
						visibleSeries[ app ] = SeriesSwap.Swap( visibles );
					else 
						visibleSeries[ app ] = visibles;
				}

				// Maps each AxisItem to its built axis. Layers look their grids up here after all
				// axes are drawn.
				Hashtable axesHashtable = new Hashtable();

				foreach (AxisItem axis in this.Axes)
				{
					SeriesCollection theseSeries = new SeriesCollection(chartComponent);
					theseSeries.SetNoUpdate(true);
					bool isScatterTypeChartType = false;

					ChartLayerAppearance candleLayerAppearance = null;
					bool isStackTypeChartType = false;
					bool isStackBarTypeChartType = false;
					bool isGanttChartType = false;
					bool isParetoY2Axis = false;
					bool isBoxTypeChartType = false;

					// Create a collection that may be necessary below.
					//
					ChartLayerCollection axisApps = new ChartLayerCollection( chartComponent );
					axisApps.SetNoUpdate( true );

					foreach (ChartLayerAppearance layerAppearance in layers)
					{
						// The axis instances are associated with the chart layers by key.
						//
						if (layerAppearance.AxisXKey == axis.Key)
							layerAppearance.AxisX = axis;

						if (layerAppearance.AxisYKey == axis.Key)
							layerAppearance.AxisY = axis;

						if (layerAppearance.AxisY2Key == axis.Key)
							layerAppearance.AxisY2 = axis;
					
						if ( layerAppearance.AxisX == axis || layerAppearance.AxisY == axis || layerAppearance.AxisY2 == axis )
						{
							axisApps.Add( layerAppearance );

							theseSeries.AddRange( ( (SeriesCollection)visibleSeries[ layerAppearance ] ).ToArray( ) );

							switch (layerAppearance.ChartType)
							{
								case ChartType.ScatterChart:
								case ChartType.BubbleChart:
								case ChartType.ProbabilityChart:
									if (layerAppearance.AxisX != null 
										&& layerAppearance.AxisX.DataType != AxisDataType.Time )
										isScatterTypeChartType = true;
									break;

								case ChartType.StackBarChart:
								case ChartType.StackColumnChart:
									isStackBarTypeChartType = true;
									isStackTypeChartType = true;
									break;
								case ChartType.StackAreaChart:
								case ChartType.StackLineChart:
								case ChartType.StackSplineChart:
								case ChartType.StackSplineAreaChart:
									isStackBarTypeChartType = false;
									isStackTypeChartType = true;
									break;
								case ChartType.CandleChart:
									candleLayerAppearance = layerAppearance;
									break;

								case ChartType.GanttChart:
									isGanttChartType = true;
									break;
								case ChartType.ParetoChart:
									// The pareto layer adjusts the range on the secondary y axis on
									// its own.
									//
                                    if (axis == layerAppearance.AxisY2)
										isParetoY2Axis = true;

									break;

								case ChartType.BoxChart:
									if ( axis == layerAppearance.AxisX )
										isBoxTypeChartType = true;
									break;
							}
						}
					}

					Axis axisCoord = null;

                    switch (axis.DataType)
                    {
                        case AxisDataType.Time:
                            axisCoord = new TimeAxis(chartComponent, core, axis.OrientationType);
                            break;
                        case AxisDataType.String:
                            if ( isGanttChartType )
                                axisCoord = new GroupedLabelAxis(chartComponent, core, axis.OrientationType);
							else
							{
								axisCoord = new SetLabelAxis(chartComponent, core, axis.OrientationType, axis.SetLabelAxisType);
							}
                            break;
                        case AxisDataType.Numeric:
                        default:
                            axisCoord = new NumericAxis(chartComponent, core, axis.OrientationType, LinearAxisType.NumericData);
                            break;
                    }

					if ( axisCoord != null && layers.Count > 0 )
					{
						// get a chart type appearance from one of the chart layer appearance instances associated with this axis
						foreach (ChartLayerAppearance layerApp in layers)
						{
							if (layerApp.AxisX == axis || layerApp.AxisY == axis || layerApp.AxisY2 == axis)
							{
								// The first associated layer supplies the main chart layer and
								// chart type appearance for this axis.
								axisCoord.MainChartLayer = layerApp.ChartLayer;
								axisCoord.ChartLayerAppearance = layerApp.ChartTypeAppearance;
								break;
							}
						}// end foreach
					}// end if

					// Hashtable.Add throws ArgumentException if the same AxisItem instance occurs
					// twice in Axes. The table is keyed by instance, not by Key.
					axesHashtable.Add(axis, axisCoord);

					axisCoord.SetAppearance(axis);
					axisCoord.LogBase = axis.LogBase;
					// OuterBound is the padded rectangle before axis extents are removed. The
					// mapping above uses the reduced InnerBounds.
					axisCoord.OuterBound = bounds;
					axisCoord.RulerType = axis.NumericAxisType;

					axisCoord.setStyle(256, axis.MajorGridLines.Visible);
					axisCoord.setStyle(262144, axis.Labels.Visible);
					axisCoord.setStyle(512, axis.MinorGridLines.Visible);
					axisCoord.setStyle(524288, axis.Labels.Visible);

					axisCoord.setStyle(4, axis.TickmarkStyle == AxisTickStyle.Percentage);

					axisCoord.setStyle( 2097152, axis.StripLines.Visible );

					axisCoord.seriesLabelFormat = axis.Labels.SeriesLabels.FormatString;
					axisCoord.itemLabelFormat = axis.Labels.ItemFormatString;
					axisCoord.LogNegativeHandling = axis.LogNegativeHandling;

					// get the mapminimums and set the justification styles
					switch (axis.OrientationType)
					{
						case AxisNumber.X_Axis:
						case AxisNumber.X2_Axis:
							axisCoord.MapMinimum = this.InnerBounds.Left;
							axisCoord.MapMaximum = this.InnerBounds.Right;
							axisCoord.setStyle(32768, true);
							
							axisCoord.spanStart = this.InnerBounds.Top;
							axisCoord.spanEnd = this.InnerBounds.Bottom;

							break;
						case AxisNumber.Y_Axis:
						case AxisNumber.Y2_Axis:
							// Screen y grows downward, so a vertical axis maps its minimum to the
							// bottom and its maximum to the top.
							axisCoord.MapMinimum = this.InnerBounds.Bottom;
							axisCoord.MapMaximum = this.InnerBounds.Top;
							axisCoord.setStyle(65536, true);

							axisCoord.spanStart = this.InnerBounds.Left;
							axisCoord.spanEnd = this.InnerBounds.Right;

							break;
					}

					switch (axis.OrientationType)
					{
						case AxisNumber.X_Axis :
							// The axis line sits at the bounds edge minus this axis's own extent.
							// It meets the inner edge only when this axis has the largest extent
							// on that side.
							axisCoord.axisLineStart = new Point( this.InnerBounds.Left, bounds.Bottom - axis.Extent );
							axisCoord.axisLineEnd = new Point( this.InnerBounds.Right, bounds.Bottom - axis.Extent );
							
							break;
						case AxisNumber.X2_Axis :
							axisCoord.axisLineStart = new Point(this.InnerBounds.Left, bounds.Top + axis.Extent);
							axisCoord.axisLineEnd = new Point(this.InnerBounds.Right, bounds.Top + axis.Extent);
							break;
							
						case AxisNumber.Y_Axis :
							axisCoord.axisLineStart = new Point(bounds.Left + axis.Extent, this.InnerBounds.Bottom);
							axisCoord.axisLineEnd = new Point(bounds.Left + axis.Extent, this.InnerBounds.Top);
							break;

						case AxisNumber.Y2_Axis :
							axisCoord.axisLineStart = new Point(bounds.Right - axis.Extent, this.InnerBounds.Bottom);
							axisCoord.axisLineEnd = new Point(bounds.Right - axis.Extent, this.InnerBounds.Top);
							break;
					}

					// Data is set before any range is chosen. The pareto layer then resets its own
					// data to its visible series and builds its columns.
					axisCoord.SetData( theseSeries );

					// The pareto layer needs to do its own thing after initial setdata.
					//
					ParetoLayer pLayer = axisCoord.MainChartLayer as ParetoLayer;
					// MainChartLayer comes from the first layer found for this axis, so the pareto
					// path applies only when that first layer is a pareto layer.
					if ( pLayer != null )
					{
						SeriesCollection paretoData = pLayer.ChartData as SeriesCollection;
						if ( paretoData != null )
							pLayer.SetData( paretoData.GetVisibleSeries() );
						pLayer.InitializeColumns();
					}
					// end if

					// With no series the automatic range branches are skipped, and the axis keeps
					// whatever range SetData left.
					if (theseSeries.Count > 0)
					{
						// set the min/max depending on the axis type
						//
						if (axisCoord is SetLabelAxis)
						{
							((SetLabelAxis)axisCoord).stackIt = isStackBarTypeChartType;

							switch (axis.RangeType)
							{
								case AxisRangeType.Automatic :
									// Set label axes always start at Zero in automatic mode.
									axisCoord.Minimum = axisCoord.Zero;

									if (isStackBarTypeChartType )
									{
										SetLabelAxis spAxis = axisCoord as SetLabelAxis;
										if ( spAxis != null )
										{
											IGroupSpacing igroupSpacing = spAxis.GetGroupSpacing();

											spAxis.SetMinAndMax( igroupSpacing );
										}
									}
									else
									{
										switch ( axis.SetLabelAxisType )
										{
											case SetLabelAxisType.DateData:
												// If it's a candle chart, we should get the number of
												// points in the series data not the axis data.
												//
												if ( candleLayerAppearance != null )
												{												
                                                    SeriesCollection candleSeries;
                                                    if (candleLayerAppearance.SwapRowsAndColumns)
                                                        candleSeries = SeriesSwap.Swap(candleLayerAppearance.Series);
                                                    else
                                                        candleSeries = candleLayerAppearance.Series;

													// Only the first candle series sets the count. If
													// there is none, Maximum is left unchanged.
													foreach ( ISeries series in candleSeries)
													{
														if ( series is CandleSeries )
														{
															CandleSeries cs = (CandleSeries)series;
															axisCoord.Maximum = cs.Points.Count;
															
															break;
														}
													}
												}
												else
                                                    axisCoord.Maximum = theseSeries.ItemCountTotal;
												break;

											case SetLabelAxisType.GroupBySeries:
                                                axisCoord.Maximum = theseSeries.ItemCountTotal;
												break;

											case SetLabelAxisType.ContinuousData:
												if (isBoxTypeChartType)
												{
													// The set label axis grouping is determined by the boxset series.
													//
													foreach ( ISeries serie in theseSeries)
													{
														if ( serie is BoxSetSeries )
														{
															BoxSetSeries bss = (BoxSetSeries)serie;
                                                            // The first box set series decides the grouping.
                                                            // Later ones are ignored.
                                                            axisCoord.Maximum = bss.BoxSets.Count;
														
															break;
														}
													}
												}
												else if ( null != pLayer )
												{
													// Pareto charts use the column count.
													//
													axisCoord.Maximum = pLayer.Columns.Count;
												}
												else if ( layers.Count == 1 && layers[ 0 ].ChartType == ChartType.HeatMapChart )
												{
                                                    // HeatMaps support swapping. We need to use the
                                                    // swapped data.
                                                    //
													switch (axisCoord.AxisNumber)
													{
														case AxisNumber.Y_Axis:
														case AxisNumber.Y2_Axis:
                                                            // Maximum is the zero-based index of the last cell,
                                                            // so 5 columns give 4. Y axes count columns and
                                                            // other axes count rows of the possibly swapped
                                                            // data.
                                                            axisCoord.Maximum = theseSeries.GetColumnCount() - 1;
															break;

														default :
                                                            axisCoord.Maximum = theseSeries.GetRowCount() - 1;
															break;
                                                    }
												}
												else
                                                    axisCoord.Maximum = theseSeries.GetColumnCount() - 1;
												break;
										}
									}

									break;
							}
						}
						else if (axisCoord is NumericAxis)
						{
							switch (axis.RangeType)
							{
								case AxisRangeType.Automatic:
									SeriesCollection axisSeries;

									if (candleLayerAppearance != null)
									{
                                        if (candleLayerAppearance.SwapRowsAndColumns)
                                            axisSeries = SeriesSwap.Swap(candleLayerAppearance.Series);
                                        else
                                            axisSeries = candleLayerAppearance.Series;

                                        foreach (ISeries series in axisSeries)
										{
											if ( series is CandleSeries )
											{
												// The Y axis spans open, low, high and close values,
												// while Y2 spans volume. Other orientations are not
												// changed here.
												if (axis.OrientationType == AxisNumber.Y_Axis)
												{
													axisCoord.Minimum = ((CandleSeries)series).GetDataMinimumForOpenLowHighClose();
													axisCoord.Maximum = ((CandleSeries)series).GetDataMaximumForOpenLowHighClose();
												}
												else if (axis.OrientationType == AxisNumber.Y2_Axis)
												{
													axisCoord.Minimum = ((CandleSeries)series).GetDataMinimumForVolume();
													axisCoord.Maximum = ((CandleSeries)series).GetDataMaximumForVolume();
												}

												break;
											}
										}
									}
									else if (isParetoY2Axis)
									{
										// since a pareto chart adapts the scale based on the
										// other neighbor, set it to a neutral value
										axisCoord.Minimum = axisCoord.Zero;
										// The pareto layer rescales its secondary axis itself, so
										// this 0..100 range is only a starting value.
										axisCoord.Maximum = 100.0;
									}
									else if (isStackTypeChartType)
									{
										// If a stack chart has both negative and positive values we should not
										// start from 0 but instead use actual minimum and maximum.
										//
										double minVal = (double)axisApps.GetDataMinimum( AxisDataType.Numeric );
										double maxVal =	(double)axisApps.GetDataMaximum( AxisDataType.Numeric );
										// Stack ranges. Mixed signs use the real minimum and
										// maximum. All-negative data ends at Zero. Otherwise the
										// range starts at Zero, unless all data is zero, in which
										// case the current range is widened by 1 on each side.
										if ( minVal < 0 && maxVal >= 0 )
										{
											if ( axisCoord.RulerType == NumericAxisType.Logarithmic )
											{
												double seriesMinimum = (double)theseSeries.GetDataMinimum( AxisDataType.Numeric );
												double seriesMaximum = (double)theseSeries.GetDataMaximum( AxisDataType.Numeric );

												axisCoord.Minimum =  seriesMinimum / axisCoord.LogBase;
												axisCoord.Maximum = seriesMaximum / axisCoord.LogBase;
											}
											else
											{
												axisCoord.Minimum = minVal;
												axisCoord.Maximum = maxVal;
											}
										}
										else if ( minVal < 0 && maxVal < 0 )
										{
											axisCoord.Minimum = minVal;

											if ( axisCoord.RulerType == NumericAxisType.Logarithmic )
											{
												double seriesMaximum = (double)theseSeries.GetDataMaximum( AxisDataType.Numeric );
												axisCoord.Maximum =  seriesMaximum / axisCoord.LogBase;
											}
											else
												axisCoord.Maximum = axisCoord.Zero;
										}
										else
										{
											if ( axisCoord.RulerType == NumericAxisType.Logarithmic )
											{
												double seriesMinimum = (double)theseSeries.GetDataMinimum( AxisDataType.Numeric );
												axisCoord.Minimum = seriesMinimum / axisCoord.LogBase;
												axisCoord.Maximum = maxVal;
											}
											else
											{
												if ( 0 == minVal && 0 == maxVal )
												{
													axisCoord.Minimum = (double)axisCoord.Minimum - 1;

													axisCoord.Maximum = (double)axisCoord.Maximum + 1;
												}
												else
												{
													axisCoord.Minimum = axisCoord.Zero;
													axisCoord.Maximum = maxVal;
												}
											}
										}
									}
									else if ( isScatterTypeChartType )
									{
										// Scatter-style layers range X axes on XValues and Y axes
										// on YValues, not on the general numeric data.
										switch ( axis.OrientationType ) 
										{
											case AxisNumber.X_Axis:
											case AxisNumber.X2_Axis:
												axisCoord.Maximum = theseSeries.GetMaximum( DataDimension.XValues );
												axisCoord.Minimum = theseSeries.GetMinimum( DataDimension.XValues );
												break;
											case AxisNumber.Y_Axis:
											case AxisNumber.Y2_Axis:
												axisCoord.Maximum = theseSeries.GetMaximum( DataDimension.YValues );
												axisCoord.Minimum = theseSeries.GetMinimum( DataDimension.YValues );
												break;
											default:
												axisCoord.Minimum = theseSeries.GetDataMinimum( AxisDataType.Numeric );
												axisCoord.Maximum = theseSeries.GetDataMaximum( AxisDataType.Numeric );
												break;
										}

										// Calculate margins since there may be points beyond
										// the axis maximum and minimum.
										//		
										double minVal = (double)axisCoord.Minimum;
										double maxVal = (double)axisCoord.Maximum;
										
										int signProduct = Math.Sign( minVal ) * Math.Sign( maxVal );

										// Margins widen the range outward by 5% of each end. For
										// 10..20 this gives 9.5..21, for -10..20 -10.5..21 and for
										// -20..-10 -21..-9.5. A zero end gives a sign product of 0,
										// so the minimum stays unchanged.
										axisCoord.Minimum = minVal - Math.Abs( minVal * 0.05 * signProduct );
										axisCoord.Maximum = maxVal + Math.Abs( maxVal ) * 0.05;
									}
									else
									{
										axisCoord.Minimum = theseSeries.GetDataMinimum( AxisDataType.Numeric );
										axisCoord.Maximum = theseSeries.GetDataMaximum( AxisDataType.Numeric );

										// Equal bounds would give a zero-width range. Zero widens
										// to -1..1. A value such as 50 widens by 5% on each side,
										// to 47.5..52.5.
										if ( axisCoord.Minimum is double && axisCoord.Maximum is double
											&& (double)axisCoord.Minimum == (double)axisCoord.Maximum )
										{
											if ( 0 == (double)axisCoord.Minimum )
											{
												axisCoord.Minimum = (double)axisCoord.Minimum - 1;
												axisCoord.Maximum = (double)axisCoord.Maximum + 1;
											}
											else
											{
												axisCoord.Minimum = (double)axisCoord.Minimum - (double)axisCoord.Minimum * .05;
												axisCoord.Maximum = (double)axisCoord.Maximum + (double)axisCoord.Maximum * .05;
											}
										}
									}
									break;

								case AxisRangeType.Custom:
									axisCoord.Minimum = axis.RangeMin;
									axisCoord.Maximum = axis.RangeMax;
									break;
							}
						}
						else if (axisCoord is TimeAxis)
						{
							switch (axis.RangeType)
							{
								case AxisRangeType.Custom:
									// RangeMin and RangeMax are read as DateTime ticks. Casting to
									// long drops any fraction.
									axisCoord.Minimum = new DateTime((long)axis.RangeMin);
									axisCoord.Maximum = new DateTime((long)axis.RangeMax);
									break;
								default:
									axisCoord.Minimum = theseSeries.GetDataMinimum(AxisDataType.Time);
									axisCoord.Maximum = theseSeries.GetDataMaximum(AxisDataType.Time);
									break;
							}
						}
					}

					// Margin, tickmark and log-minimum fixes must run after the range is set,
					// because each adjusts the final Minimum and Maximum. The axis draws only
					// after that.
					axis.Margin.FixMargin( axisCoord );
					axis.SmartAxisTickmarks(axisCoord);

					// Runs after the tickmark fixes so the log minimum check sees the final range.
					TwoDGridLayer.FixMinimumForLogAxis( axisCoord, axis );

					axisCoord.FillSceneGraph(scene);
				}

				// If an axis line is nested inside another axis line, then we need to
				// make sure that it comes after the nested axis line so it's not covered
				// by it. To do that remove it and add it again if needed.
				//
				foreach ( object obj in axesHashtable.Values )
				{
					Axis coord = obj as Axis;
					if ( null != coord && null != coord.AxisLinePrimitive 
						&& scene.Contains( coord.AxisLinePrimitive ) )
					{
						scene.Remove( coord.AxisLinePrimitive );
						scene.Add( coord.AxisLinePrimitive );
					}
				}

				// this allows us to keep different orientations for the different
				// charts plotted for the same axes
				//
				foreach (ChartLayerAppearance layerAppearance in layers)
				{
					// Make sure we do not render charts that expect multiple axes, such as stackchart etc.
					// with only a subset of axes associated with them
					//
					string strBadAxis = "";

					// A layer whose axes do not fit its type is skipped entirely, with no clip
					// context added.
					if(layerAppearance.AxesValidForLayer(out strBadAxis) == false)
					{
						continue;
					}

					// Each layer is clipped to the inner bounds reduced by the extents of the axes
					// it uses. A layer that fails the axis check above adds no clip context at
					// all.
					GraphicsContext graphics = new GraphicsContext();
					graphics.SetClipBounds(this.CorrectChartLayerBounds(InnerBounds, layerAppearance));
					scene.Add(graphics);

					if (layerAppearance.ChartLayer != null)
					{
						layerAppearance.ChartLayer.LayerID = layerAppearance.Key;
						// Stacked is true for every chart type whose enum name contains "Stack".
						layerAppearance.ChartLayer.Stacked = (layerAppearance.ChartType.ToString().IndexOf("Stack") >= 0);

						if (layerAppearance.AxisX != null)
							layerAppearance.ChartLayer.Grid["X"] = axesHashtable[layerAppearance.AxisX];

						if (layerAppearance.AxisY != null)
							layerAppearance.ChartLayer.Grid["Y"] = axesHashtable[layerAppearance.AxisY];

						if (layerAppearance.AxisY2 != null)
							layerAppearance.ChartLayer.Grid["Y2"] = axesHashtable[layerAppearance.AxisY2];

						layerAppearance.ChartLayer.ChartColorModel = core.ChartColorModel;
						layerAppearance.ChartLayer.SetData((SeriesCollection)visibleSeries[layerAppearance]);
	
						// Use InnerBounds instead of outerBounds
						//
						layerAppearance.ChartLayer.OuterBound = InnerBounds;
						// If the app has a chart type appearance we should set that into the 
						// chartlayer.
						//
						layerAppearance.ChartLayer.SetAppearance(layerAppearance.ChartTypeAppearance);
										
						// Invisible layers still receive grid, data and bounds; only their drawing
						// is skipped.
						if (layerAppearance.Visible)
							layerAppearance.ChartLayer.FillSceneGraph(scene);
					}

					// Restores the area's clip, the border's inner bounds, after each layer. The
					// next layer or primitive is then not limited to this layer's narrower clip.
					GraphicsContext graphics2 = new GraphicsContext();
					graphics2.SetClipBounds(clipBounds, true);
					scene.Add(graphics2);
				}
			}
		}
		#endregion //FillSceneGraph
	}
}
