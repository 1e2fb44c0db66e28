(function () {
    var table = document.getElementById('GbjlRoadTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlRoad/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlRoad/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-road/all-list',
        filterForm: '#GbjlRoadFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            function (row) { return row.sectionInfo ? row.sectionInfo.name : ''; },
            'name',
            'orderNum',
            'color',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlRoadButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
