// Stand-in declarations for the native types that the decompiled native half names only
// through pointers: C++ runtime (std), ATL, GDI+, COM, MFC, the CAD kernel and the missing
// native module. They carry no data; no job reaches them.

namespace ATL
{
    internal struct CComBSTR { }
    internal struct CComVariant { }
    internal struct CFileTimeSpan { }
    internal struct CHandle { }
    internal struct CRegKey { }
    internal struct ConvertedString { }
    internal struct DissectionStorePtr { }
    internal struct DissectionStoreRef { }
    internal struct DocumentSlot { }
    internal struct ElementAccessor { }
    internal struct ElementSlot { }
    internal struct EmptyHolder { }
    internal struct InstructionSlot { }
    internal struct InterfaceSlot { }
    internal struct NodeSlot { }
    internal struct PathChars { }
    internal struct PathHolder { }
    internal struct PictureHolder { }
    internal struct StreamHolder { }
    internal struct StreamSlot { }
    internal struct StreamSlotRef { }
    internal struct XmlDocumentArray { }
    internal struct XmlHelperSlot { }
    internal struct es { }
}
internal struct AllocatorArgument { }
internal struct AttributePtr { }
internal struct BlockReferencePtr { }
internal struct BlockTableRecordPtr { }
internal struct BufferHandle
{
    internal struct Buffer { }
}
internal struct CArchive { }
internal struct CBlockTableData { }
internal struct CBounds2d { }
internal struct CConvexHull
{
    internal struct PointSorterByDistanceToOrigin { }
    internal struct PointSorterByPivotAngle { }
}
internal struct CCriticalSection { }
internal struct CDissectionStore { }
internal struct CDumpContext { }
internal struct CEntityBoundsCache { }
internal struct CEntityNode { }
internal struct CFileStatus { }
internal struct CObject { }
internal struct CSingleLock { }
internal struct CSyncObject { }
internal struct CXUtils
{
    internal struct eImageType { }
}
internal struct CXmlHelper { }
internal enum CloudSide { Outside, OutsideAligned, Crossing, CrossingAligned, Touching }
internal struct ContextPointer { }
internal struct DGError { }
internal struct DWGDirectText { }
internal struct DWGServices { }
internal struct DbObjectPointer { }
internal struct DbObjectPtr { }
internal struct DevicePointer { }
internal struct DictionaryPointer { }
internal struct DimensionPtr { }
internal struct DoubleGrowBuffer
{
    internal struct Buffer { }
}
internal struct ElementPointer { }
internal struct ExHostAppServices { }
internal struct ExSystemServices { }
namespace Gdiplus
{
    internal struct Bitmap { }
    internal struct Color { }
    internal struct GpBitmap { }
    internal struct GpImage { }
    internal struct GpPath { }
    internal struct GpStringFormat { }
    internal struct GraphicsPath { }
    internal struct Image { }
    internal struct Point { }
    internal struct PointF { }
    internal struct Size { }
    internal struct SizeF { }
    /// <summary>
    /// Only Ok is declared here, while GDI+'s Status also lists its error values, so a status of
    /// this enum can never name a failure.
    /// </summary>
    internal enum Status { Ok }
    internal struct StringFormat { }
}
internal struct GiMaterialTexturePtr { }
internal struct GiVariantPtr { }
internal struct HBITMAP__ { }
internal struct HKEY__ { }
internal struct IDissectionStore { }
internal struct IPicture { }
internal struct IStream { }
internal struct IXMLDOMDocument2 { }
internal struct IXMLDOMElement { }
internal struct IXMLDOMProcessingInstruction { }
internal struct Inconsistent_definition_of_symbol__ATL_MIXED
{
    internal struct _Please_define_it_the_same_throughout_your_project { }
}
internal struct LayerRecordHandle { }
internal struct LinetypeRecordHandle { }
internal struct MTextPtr { }
internal struct ModulePointer { }
internal struct NodeList { }
internal struct NodeTable
{
    internal struct _Node { }
}
internal struct ODIO_FILESTRU { }
internal struct ODTFile { }
internal struct ObjectHeader
{
    internal struct Buffer { }
}
internal struct ObjectHolder { }
internal struct ObjectIdArray
{
    internal struct Buffer { }
}
internal struct ObjectIteratorPtr { }
internal struct ObjectPointer { }
internal struct ObjectPointerHolder { }
internal struct ObjectPtrBox { }
internal struct OdAnsiString { }
internal struct OdBaseObjectPtr { }
internal struct OdCmTransparency { }
namespace OdDb
{
}
internal struct OdDb2LineAngularDimension { }
internal struct OdDb2dPolyline { }
internal struct OdDb2dVertex { }
internal struct OdDb3PointAngularDimension { }
internal struct OdDbAlignedDimension { }
internal struct OdDbArc { }
internal struct OdDbArcDimension { }
internal struct OdDbAttribute { }
internal struct OdDbAttributeDefinition { }
internal struct OdDbBaseHostAppServices { }
internal struct OdDbBlockReference { }
internal struct OdDbBlockTable { }
internal struct OdDbBlockTableRecord { }
internal struct OdDbCircle { }
internal struct OdDbCurve { }
internal struct OdDbDatabase { }
internal struct OdDbDatabaseSummaryInfo { }
internal struct OdDbDiametricDimension { }
internal struct OdDbDictionary { }
internal struct OdDbDictionaryIterator { }
internal struct OdDbDictionaryVar { }
internal struct OdDbDimStyleTable { }
internal struct OdDbDimension { }
internal struct OdDbEntity { }
internal struct OdDbGroup { }
internal struct OdDbHandle { }
internal struct OdDbHostAppServices { }
internal struct OdDbHostAppServices2 { }
internal struct OdDbIdPair { }
internal struct OdDbLayerTable { }
internal struct OdDbLayout { }
internal struct OdDbLinetypeTable { }
internal struct OdDbMText { }
internal struct OdDbMaterial { }
internal struct OdDbMlineStyle { }
internal struct OdDbObject { }
internal struct OdDbObjectId { }
internal struct OdDbObjectIterator { }
internal struct OdDbPlotSettings { }
internal struct OdDbProxyObject { }
internal struct OdDbRasterImageDef { }
internal struct OdDbStub { }
internal struct OdDbSymbolTable { }
internal struct OdDbSymbolTableIterator { }
internal struct OdDbSymbolTableRecord { }
internal struct OdDbTable { }
internal struct OdDbTableStyle { }
internal struct OdDbText { }
internal struct OdDbTextStyleTable { }
internal struct OdError { }
internal struct OdGeBoundBlock3d { }
internal struct OdGeCircArc3d { }
internal struct OdGeCurve3d { }
internal struct OdGeEntity3d { }
internal struct OdGeExtents2d
{
    internal enum IntersectionStatus { kIntersectUnknown, kIntersectOk, kIntersectOpIn, kIntersectNot, kIntersectOpOut }
}
internal struct OdGeExtents3d { }
internal struct OdGeLine3d { }
internal struct OdGeLinearEnt3d { }
internal struct OdGePlanarEnt { }
internal struct OdGePlane { }
internal struct OdGePoint2d { }
internal struct OdGeScale3d { }
internal struct OdGeSphere { }
internal struct OdGeSurface { }
internal struct OdGeTol { }
internal struct OdGeVector2d { }
internal struct OdGiContextForDbDatabase { }
internal struct OdGiDrawable
{
    /// <summary>
    /// Only kGeometry is declared, while the kernel's drawable types also include lights and other
    /// kinds.
    /// </summary>
    internal enum DrawableType { kGeometry }
}
internal struct OdGiMaterialTexture { }
internal struct OdGiRasterImage { }
internal struct OdGiVariant { }
internal struct OdGsCullingBBox { }
internal struct OdGsCullingBSphere { }
internal struct OdGsCullingOBBox { }
internal struct OdGsCullingPrimitive
{
    internal enum PrimitiveType { kPrimBox, kPrimSphere, kPrimOBox }
}
internal struct OdGsDCPoint { }
internal struct OdGsDCRect { }
internal struct OdGsDevice { }
internal struct OdGsModule { }
internal struct OdGsPageParams { }
internal struct OdGsView { }
internal struct OdIStreamBuf { }
internal struct OdRefCounter { }
internal struct OdResBuf { }
/// <summary>
/// Only eOk is declared here, while the kernel's OdResult lists many error codes.
/// </summary>
internal enum OdResult { eOk }
internal struct OdRxClass { }
internal struct OdRxDictionary { }
internal struct OdRxObjMod { }
internal struct OdRxObject { }
internal struct OdRxObjectPtr { }
internal struct OdRxSystemServices { }
internal struct OdRxVariant { }
namespace OdSi
{
    internal struct BBox { }
    internal struct Volume
    {
        internal struct PlaneImpl { }
    }
}
internal struct OdSiShape { }
internal struct OdStreamBuf { }
internal struct OdString { }
internal struct OdStringData { }
internal struct OdStringDataA { }
internal struct PathHolder { }
internal struct PictureHolder { }
internal struct RasterImagePointer { }
internal struct RefCountedBuffer
{
    internal struct Buffer { }
}
internal struct RefCountedObject { }
internal struct ResBufPtr { }
internal struct RxObjectTypes
{
    internal struct Buffer { }
}
internal struct StreamBufHolder { }
internal struct SymbolTableIteratorPtr { }
internal struct SymbolTablePtr { }
internal struct TableHandle { }
internal struct TextObjectImpl { }
internal struct TextPointer { }
internal struct TextPtr { }
internal struct TextStyleHandle { }
internal struct ValueList
{
    internal struct const_iterator { }
    internal struct iterator { }
}
internal struct ValueSlot { }
internal struct VariantPointer { }
internal struct ViewPointer { }
internal struct Volume
{
    internal struct PlaneImpl { }
}
internal struct XmlWriter { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _bstr_t
{
    internal struct Data_t { }
}
internal struct _iobuf { }
internal struct _variant_t { }
internal struct aaf
{
    internal struct _Node { }
}
internal struct afi { }
internal struct afv
{
    internal struct Buffer { }
}
internal struct afw
{
    internal struct Buffer { }
}
internal struct mp { }
internal struct mq { }
internal struct mr { }
internal struct ms { }
internal struct nw { }
internal struct nx { }
internal struct ny { }
internal struct oc { }
internal struct odioblockstru { }
internal struct oh { }
internal struct oi { }
internal struct oj { }
internal struct om { }
internal struct oo { }
internal struct oq { }
internal struct ot { }
internal struct ow { }
internal struct oy { }
internal struct oz { }
internal struct ph { }
internal struct pn { }
internal struct pr { }
internal struct qc { }
internal struct qf { }
internal struct ql { }
internal struct qm { }
internal struct qo { }
internal struct qp { }
internal struct qq { }
internal struct qr { }
internal struct qs { }
internal struct ra { }
internal struct rb { }
internal struct rd { }
internal struct re { }
namespace std
{
    internal struct AllocatorBase { }
    internal struct AllocatorHandle { }
    internal struct AllocatorHolder { }
    internal struct AllocatorRef { }
    internal struct ArrayAllocator { }
    internal struct AuxContainerHolder { }
    internal struct BlockHolderA { }
    internal struct BlockHolderB { }
    internal struct BlockHolderC { }
    internal struct BlockHolderD { }
    internal struct BlockHolderE { }
    internal struct BlockPointer { }
    internal struct BufferView { }
    internal struct ConstDequeIterator { }
    internal struct ConstPointerRange { }
    internal struct DequeIterator { }
    internal struct DequeProxy { }
    internal struct EmptyIterator { }
    internal struct EmptyRange { }
    internal struct EntityChildList { }
    internal struct ExtentsSet { }
    internal struct ImageTypeComparer { }
    internal struct ImageTypeHolder { }
    internal struct IteratorAuxHolder { }
    internal struct MapPointer { }
    internal struct MessageString { }
    internal struct NodeBlockAllocator { }
    internal struct NodeHandle { }
    internal struct NodeTable
    {
        internal struct _Node { }
    }
    internal struct OwnedArray { }
    internal struct OwnedBuffer { }
    internal struct PathHolderAllocator { }
    internal struct PathHolderConstIterator { }
    internal struct PathHolderIterator { }
    internal struct PathHolderVector { }
    internal struct PointAllocator { }
    internal struct PointConstIterator { }
    internal struct PointIterator { }
    internal struct PointPointerPair { }
    internal struct PointerRange { }
    internal struct ScalarTagSource { }
    internal struct StorageHandle { }
    internal struct StorageProxy { }
    internal struct StringHolder { }
    internal struct ValueAllocator { }
    internal struct ValueList
    {
        internal struct const_iterator { }
        internal struct iterator { }
    }
    internal struct ValueVector { }
    internal struct VectorView { }
    internal struct ViewProxy { }
    internal struct _Aux_cont { }
    internal struct _Container_base_aux { }
    internal struct _Different_checked_iterator_base_type_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct _Range_checked_iterator_tag { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Unchanged_checked_iterator_base_type_tag { }
    internal struct _Undefined_move_tag { }
    internal struct aaf
    {
        internal struct _Node { }
    }
    internal struct aah { }
    internal struct aao { }
    internal struct aap { }
    internal struct aaq { }
    internal struct aas { }
    internal struct aav { }
    internal struct aaw { }
    internal struct aax { }
    internal struct aay { }
    internal struct abf { }
    internal struct abg { }
    internal struct abh { }
    internal struct abi { }
    internal struct abm { }
    internal struct abn { }
    internal struct abo { }
    internal struct abp { }
    internal struct abs { }
    internal struct abt { }
    internal struct abu { }
    internal struct abv { }
    internal struct abw { }
    internal struct forward_iterator_tag { }
    internal struct logic_error { }
    internal struct random_access_iterator_tag { }
    internal struct uj { }
    internal struct ye { }
    internal struct yj { }
    internal struct yo { }
    internal struct yw
    {
        internal struct const_iterator { }
        internal struct iterator { }
    }
    internal struct zc { }
    internal struct zk
    {
        internal struct _Node { }
    }
    internal struct zl { }
    internal struct zr { }
}
internal struct tagSAFEARRAY { }
internal struct tagSAFEARRAYBOUND { }
internal struct tagVARIANT { }
internal struct yw
{
    internal struct const_iterator { }
    internal struct iterator { }
}
internal struct zk
{
    internal struct _Node { }
}
