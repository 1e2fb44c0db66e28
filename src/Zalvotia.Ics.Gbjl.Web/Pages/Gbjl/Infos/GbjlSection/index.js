(function () {
    var table = document.getElementById('GbjlSectionTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlSection/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlSection/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-section/all-list',
        filterForm: '#GbjlSectionFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'projectName',
            'name',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlSectionButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
